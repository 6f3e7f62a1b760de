/*
 * Holds one priced item: cena starts at 0, waluta defaults to PLN and vat to 23.
 */
namespace CV_REJESTR
{
    public class CV_usluga
    {
        public decimal cena;
        public string kod = "";
        public string opis = "";
        public string kategoria = "";
        public string grupa = "";
        public string uwagi = "";
        public string waluta = "PLN";
        public decimal vat = 23;
    }
}
