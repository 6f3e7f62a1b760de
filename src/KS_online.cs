/*
 * Three internal classes that only hold fields and are visible inside this assembly alone; every
 * field is an empty string except ks_faktura.pozycja.
 */
namespace CV_REJESTR
{
    class ks_answer
    {
        public string klucz = "";
        public string wartosc = "";
        public string typ_slownika = "";
    }

    class ks_pytanie
    {
        public string rodzaj = "";
        public string adr = "";
        public string ask = "";
        public string accept = "";
        public string c_type = "";
        public string h_add_key = "";
        public string h_add_val = "";
    }

    class ks_faktura
    {
        /// <summary>
        /// Starts at -1 rather than the int default of 0.
        /// </summary>
        public int pozycja=-1;
        public string processingCode = "";
        public string processingDescription="";
        public string elementReferenceNumber="";
        public string invoiceNumber="";
        public string ksefReferenceNumber="";
        public string acquisitionTimestamp="";
        public string algorithm="";
        public string encoding="";
        public string value="";
        public string fileSize="";
        public string invoicingDate = "";
        public string type1 = "";
        public string identifier1 = "";
        public string tradeName1 = "";
        public string fullName1 = "";
        public string type2 = "";
        public string identifier2 = ""; 
        public string tradeName2 = "";
        public string fullName2 = "";
        /// <summary>
        /// Amounts such as net, vat and gross are kept as text, so arithmetic needs parsing first,
        /// and an unfilled amount is an empty string.
        /// </summary>
        public string net = "";
        public string vat = "";
        public string gross = "";
        public string currency = "";
    }
}
