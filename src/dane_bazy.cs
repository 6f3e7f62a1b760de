/*
 * Holds server, user, password, database and port as strings that start empty, and passes itself
 * to cv_proc.GetConnectionString to get the connection string.
 */
using System.Windows.Forms;

namespace CV_REJESTR
{
    public class dane_bazy
    {
        public string GetConnectionString()
        {
            return cv_proc.GetConnectionString(this); 
        }
        public string Server = "";
        public string User = "";
        public string Password = "";
        public string Database = "";
        public string Port = "";
    }
}
