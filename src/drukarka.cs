/*
 * Holds a symbol, a nazwa that defaults to "brak", and a count that starts at 1.
 */
namespace CV_REJESTR
{
    public class drukarka
    {
        public string symbol = "";
        public string nazwa = "brak";
        public int ilosc = 1;
    }
}
