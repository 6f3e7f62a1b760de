/*
 * Holds identifiers and text for one file; the numeric fields have no initializer and start at 0,
 * nazwa starts as "NO", and the other strings start empty.
 */
using System;
using System.Windows.Forms; 

namespace CV_REJESTR
{
    public class opis_pliku
    {
        public int pacjent;
        public int lekarz;
        public int zlecenie;
        public Int64 CRD_id;
        public Int64 CRM_id;
        public int nr_bazy;
        public Int64 id_bazy;
        public int id_form;
        public int pozycja;
        public string nazwa = "NO";
        public string opis = "";
        public string fileName = "";
        public string fileExt = "";
        public string typ = "";
        public string status = "";
        /// <summary>
        /// Each instance gets its own new CV_user, so user is never null on a fresh object.
        /// </summary>
        public CV_user user = new CV_user(); 
    }
}
