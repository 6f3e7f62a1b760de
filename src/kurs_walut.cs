/*
 * Holds a currency rate that defaults to PLN at 1, with an empty tabela and a MinValue date, plus
 * a separate set of FTP server settings as strings.
 */
using System;

namespace CV_REJESTR
{
    public class CV_kurs
    {
        public string waluta = "PLN";
        public decimal kurs = 1;
        public string tabela = "";
        public DateTime data = DateTime.MinValue;
    }

    public class FTP_serwer
    {
        public string serwer = "";
        public string user = "";
        public string pass = "";
        public string folder = "";
    }
}
