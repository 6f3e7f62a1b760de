namespace CV_REJESTR
{
    /// <summary>
    /// The logged-in employee (or the one chosen in a card): ids, name, contact, rights and the
    /// ticks of the login that CV_PRA_LOG keys the session by.
    /// </summary>
    public class CV_user
    {
        public int id = 0;
        public int kod = 0;
        public long ticks = 0;
        public string imie = "";
        public string nazwisko = "";
        public string komorka = "";
        public string email = "";
        public string dane_inp = "";
        public string dane_out = "";
        public string admin = "";
        public string login = "";
        public string haslo = "";
    }
}
