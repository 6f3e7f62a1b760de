using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using MySql.Data.MySqlClient;

namespace CV_REJESTR
{
    /// <summary>
    /// Shared helpers of the forms: connection strings, images, tax-number and account checks,
    /// the companies' table and the Ministry of Finance VAT-payer register.
    /// </summary>
    static class cv_proc
    {
        /// <summary>
        /// Address of the VAT-payer register; the key mf_api in CV_REJESTR.USER.XML can point it
        /// elsewhere.
        /// </summary>
        static string mf_api()
        {
            return LicenceManager.Get("mf_api", "https://wl-api.mf.gov.pl").TrimEnd('/');
        }

        /// <summary>
        /// Same shape as the string Form_REJESTR.check_user builds by hand; Port only when given.
        /// </summary>
        public static string GetConnectionString(dane_bazy db)
        {
            string s = "Server = '" + db.Server + "'; ";
            if (db.Port.Length > 0) s += "Port = " + db.Port + "; ";
            s += "Database = '" + db.Database + "'; Uid = '" + db.User + "'; Pwd = '" + db.Password + "';";
            return s;
        }

        public static bool SafeOpen(MySqlConnection c)
        {
            try
            {
                if (c.State != ConnectionState.Open) c.Open();
            }
            catch
            {
            }
            return c.State == ConnectionState.Open;
        }

        /// <summary>
        /// How many copies of this program run now, this one included.
        /// </summary>
        public static int IsApplicationAlreadyRunning()
        {
            Process me = Process.GetCurrentProcess();
            return Process.GetProcessesByName(me.ProcessName).Length;
        }

        /// <summary>
        /// A copy of im that fits w x h and keeps its aspect ratio.
        /// </summary>
        public static Image ScaleImage(Image im, int w, int h)
        {
            double ratio = Math.Min((double)w / im.Width, (double)h / im.Height);
            int nw = Math.Max(1, (int)(im.Width * ratio));
            int nh = Math.Max(1, (int)(im.Height * ratio));
            Bitmap bmp = new Bitmap(nw, nh);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(im, 0, 0, nw, nh);
            }
            return bmp;
        }

        /// <summary>
        /// Default consent and GDPR texts: zgoda_A, zgoda_B, zgoda_C, zgoda_Z1, zgoda_Z2, info_RODO.
        /// </summary>
        public static string[] tx_rodo(string rodzaj)
        {
            return new string[] {
                "Wyrażam zgodę na warunki korzystania z usług.",
                "Wyrażam zgodę na przetwarzanie danych osobowych w celach gospodarczych.",
                "Wyrażam zgodę na przetwarzanie danych osobowych pracownika.",
                "Wyrażam zgodę jako rodzic lub opiekun prawny.",
                "Wyrażam zgodę na przekazanie wyprawki.",
                "Administratorem danych osobowych jest podmiot wskazany w nagłówku. Dane przetwarzane są zgodnie z RODO; przysługuje Pani/Panu prawo dostępu do nich, ich poprawiania i usunięcia."
            };
        }

        public static string lewe_znaki(string s, int n)
        {
            return s.Length > n ? s.Substring(0, n) : s;
        }

        /// <summary>
        /// Draws the company header of a printout and returns the y under it.
        /// </summary>
        public static int draw_header(Graphics g, DataRow rkp, int x, int y, Font f, int lh)
        {
            string[] linie = {
                rkp["line_adr1"].ToString(),
                rkp["line_adr2"].ToString(),
                rkp["line_adr3"].ToString(),
                "NIP: " + rkp["line_nip"].ToString()
            };
            foreach (string s in linie)
            {
                g.DrawString(s, f, Brushes.Black, x, y);
                y += lh;
            }
            return y;
        }

        public static string cnv_nip(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The 10 digits of a NIP whose check digit is right, else "".
        /// </summary>
        public static string is_nip_ok(string s)
        {
            string nip = cnv_nip(s);
            if (nip.Length != 10) return "";
            int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int suma = 0;
            for (int i = 0; i < 9; i++) suma += wagi[i] * (nip[i] - '0');
            return suma % 11 == nip[9] - '0' ? nip : "";
        }

        public static bool ok_nip(string s)
        {
            return s.Trim().Length == 0 || is_nip_ok(s).Length > 0;
        }

        /// <summary>
        /// An empty field, or 26 digits whose IBAN check (PL, mod 97) is right.
        /// </summary>
        public static bool ok_bnk(string s)
        {
            string konto = s.Replace(" ", "");
            if (konto.Length == 0) return true;
            if (konto.Length != 26 || cnv_nip(konto).Length != 26) return false;
            // PL is 25 21; the two check digits move behind it.
            string iban = konto.Substring(2) + "2521" + konto.Substring(0, 2);
            int reszta = 0;
            foreach (char c in iban) reszta = (reszta * 10 + (c - '0')) % 97;
            return reszta == 1;
        }

        /// <summary>
        /// The phone number as digits, with a leading + kept.
        /// </summary>
        public static string to_tel(string tel, bool format)
        {
            string t = tel.Trim();
            return (t.StartsWith("+") ? "+" : "") + cnv_nip(t);
        }

        /// <summary>
        /// Every company with kod &gt; 0 and all its columns, plus opis_1 and opis_2 for the lists.
        /// </summary>
        public static DataTable fill_ktr(string cs)
        {
            DataTable dt = new DataTable();
            MySqlConnection cn = new MySqlConnection(cs);
            if (SafeOpen(cn))
            {
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM CV_FIRMY WHERE kod>0 ORDER BY kod", cn);
                da.Fill(dt);
            }
            cn.Close();
            if (dt.Columns.Contains("nazwa_1"))
            {
                dt.Columns.Add("opis_1", typeof(string), "nazwa_1+' '+nazwa_2");
                dt.Columns.Add("opis_2", typeof(string), "nazwa_3+' '+nazwa_4");
            }
            return dt;
        }

        /// <summary>
        /// The company kod from CV_FIRMY; an empty CV_ktr when there is none.
        /// </summary>
        public static CV_ktr get_ktr_info(MySqlConnection sc, int kod, string typ)
        {
            CV_ktr k = new CV_ktr();
            bool bylo = sc.State == ConnectionState.Open;
            if (!SafeOpen(sc)) return k;
            MySqlCommand cmd = new MySqlCommand("SELECT * FROM CV_FIRMY WHERE kod=@kod", sc);
            cmd.Parameters.AddWithValue("@kod", kod);
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                if (r.Read())
                {
                    k.typ = typ;
                    k.kod = Convert.ToInt32(r["kod"]);
                    k.id = Convert.ToInt32(r["cv_ktr_id"]);
                    k.platnik = Convert.ToInt32(r["platnik"]);
                    k.vip = Convert.ToInt32(r["vip"]);
                    k.nazwa = r["nazwa"].ToString();
                    k.nazwa_1 = r["nazwa_1"].ToString();
                    k.nazwa_2 = r["nazwa_2"].ToString();
                    k.nazwa_3 = r["nazwa_3"].ToString();
                    k.nazwa_4 = r["nazwa_4"].ToString();
                    k.adres_dod = r["adres_dod"].ToString();
                    k.nip = r["nip"].ToString();
                    k.status_VAT = r["status_VAT"].ToString();
                    k.ask_v_ID = r["ask_ID"].ToString();
                    k.ask_v_data = r["ask_date"].ToString();
                    k.konto_ok = r["konto_ok"].ToString();
                    k.ask_k_ID = r["konto_ID"].ToString();
                    k.ask_k_data = r["konto_date"].ToString();
                    k.konto_ban = r["konto_ban"].ToString();
                    k.branza = r["branza"].ToString();
                    k.kod_bis = r["kod_bis"].ToString();
                    k.blokada = r["blokada"].ToString();
                    k.archiw = r["archiw"].ToString();
                }
            }
            if (!bylo) sc.Close();
            return k;
        }

        /// <summary>
        /// Whether the Internet answers: any HTTP answer from the NBP server counts.
        /// </summary>
        public static bool check_internet()
        {
            try
            {
                HttpWebRequest rq = (HttpWebRequest)WebRequest.Create("http://api.nbp.pl/");
                rq.Timeout = 5000;
                rq.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Date and time from the Date header of a time server's plain-http answer.
        /// </summary>
        public static DateTime GetNistTime3()
        {
            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create("http://time.nist.gov/");
            rq.Timeout = 5000;
            WebResponse rs;
            try
            {
                rs = rq.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                rs = ex.Response;
            }
            using (rs)
            {
                return DateTime.Parse(rs.Headers["Date"], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Asks the VAT-payer register (gFile is path and query) and fills ask: "SEARCH" copies the
        /// subject found and sets search_ID, "CHECK" sets accountAssigned and check_ID. Throws
        /// when the register does not answer.
        /// </summary>
        public static search_firma GetHttpAnswer(string gFile, string tryb, search_firma ask)
        {
            string json;
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.Accept] = "application/json";
                json = wc.DownloadString(mf_api() + gFile);
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            if (tryb == "SEARCH")
            {
                search_nip sn = js.Deserialize<search_nip>(json);
                search_firma s = sn.result.subject;
                if (s != null)
                {
                    ask.name = s.name ?? "";
                    ask.nip = s.nip ?? ask.nip;
                    ask.statusVat = s.statusVat ?? "";
                    ask.residenceAddress = s.residenceAddress ?? "";
                    ask.workingAddress = s.workingAddress ?? "";
                    ask.pesel = s.pesel ?? "";
                    ask.krs = s.krs ?? "";
                    ask.registrationDate = s.registrationDate ?? "";
                    ask.accountNumbers = s.accountNumbers ?? new string[] { };
                }
                ask.requestId = sn.result.requestId ?? "";
                ask.search_ID = ask.requestId;
            }
            else if (tryb == "CHECK")
            {
                check_acc ca = js.Deserialize<check_acc>(json);
                ask.accountAssigned = ca.result.accountAssigned ?? "";
                ask.requestId = ca.result.requestId ?? "";
                ask.check_ID = ask.requestId;
            }
            return ask;
        }

        /// <summary>
        /// Name and address of the company with this NIP from the register, in the card's layout:
        /// nazwa_3 is the postal code padded to 6, a space and the city; nip stays "" when nothing
        /// was found.
        /// </summary>
        public static CV_ktr get_z_regon(string nip)
        {
            CV_ktr k = new CV_ktr();
            search_firma ask = new search_firma();
            ask.nip = cnv_nip(nip);
            GetHttpAnswer("/api/search/nip/" + ask.nip + "?date=" + DateTime.Now.ToString("yyyy-MM-dd"), "SEARCH", ask);
            if (ask.name.Length == 0) return k;
            string adr = ask.workingAddress.Length > 0 ? ask.workingAddress : ask.residenceAddress;
            // The register writes "STREET 1, 00-950 CITY".
            int p = adr.LastIndexOf(',');
            string ulica = p >= 0 ? adr.Substring(0, p).Trim() : "";
            string miasto = (p >= 0 ? adr.Substring(p + 1) : adr).Trim();
            string kod = "";
            int sp = miasto.IndexOf(' ');
            if (sp > 0 && cnv_nip(miasto.Substring(0, sp)).Length == 5)
            {
                kod = miasto.Substring(0, sp);
                miasto = miasto.Substring(sp + 1).Trim();
            }
            k.nip = ask.nip;
            k.nazwa_1 = lewe_znaki(ask.name, 60);
            k.nazwa_2 = ask.name.Length > 60 ? lewe_znaki(ask.name.Substring(60), 60) : "";
            k.nazwa_3 = kod.PadRight(6) + " " + miasto;
            k.nazwa_4 = ulica;
            return k;
        }
    }
}
