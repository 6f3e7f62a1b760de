/*
 * Nested holders for lookup results: search_nip wraps podmiot, which wraps search_firma, and
 * check_acc wraps test_konto. Every member starts non-null, so a freshly built object can be
 * walked down to its leaves without null checks.
 */
using System.Web.Script.Serialization;

namespace CV_REJESTR
{
    public class search_firma
    {
        public string name = "";
        public string residenceAddress = "";
        public string workingAddress = "";
        public string pesel = "";
        public string krs = "";
        public string registrationDate = "";
        /// <summary>
        /// Starts as an empty array, not null, so code can loop over it or count it before it is
        /// filled.
        /// </summary>
        public string[] accountNumbers = new string[] { };
        public string statusVat = "";
        public string konto = "";
        public string nip = "";
        public string accountAssigned = "";
        public string requestId = "";
        public string check_ID = "";
        public string search_ID = "";
        public string askDate = "";
    }

    public class check_acc
    {
        public test_konto result = new test_konto(); 
    }

    public class test_konto
    {
        
        public string accountAssigned = "";
        public string requestId = ""; 
    }

    public class search_nip
    {
        public podmiot result = new podmiot(); 
    }

    /// <summary>
    /// podmiot carries its own requestId, separate from the one inside search_firma.
    /// </summary>
    public class podmiot
    {
        public search_firma subject = new search_firma(); 
        public string requestId = ""; 
    }
}
