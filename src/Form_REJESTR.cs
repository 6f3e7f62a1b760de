/*
 * Runs the main window of a records register. The constructor checks the licence held by
 * LicenceManager, cuts its fixed-width text into company details and per-module rights, and reads
 * server settings from cv_opc.xml. after_start then verifies both MySQL databases, creating,
 * upgrading and seeding tables, and loads staff into tab_prac. Leaving the password box calls
 * check_user, which matches tab_prac, may set a first password, logs the entry in CV_PRA_LOG and
 * returns the state that picks the menu and unlocks controls through set_ro. The static state
 * string and the parameter row rek_par1 are shared by nearly every method, and logout, Escape and
 * closing stamp the session row through zapisz_wyjscie.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using MySql.Data.MySqlClient;
using System.Threading;
using System.Diagnostics;
using System.Management;
using CV_REJESTR;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Globalization;
using System.Reflection;
using System.Drawing.Printing;

namespace CV_REJESTR
{
    public partial class Form_REJESTR : Form
    {
        /// <summary>
        /// Version string written to CV_VER and compared as text with the stored one in
        /// sprawdz_baze. A stored value of a different length also triggers the table checks, so
        /// the format should keep its seven characters. Its first four characters feed the
        /// minimum-version test in the constructor.
        /// </summary>
        string prog_wer = "1.00a05";
        /// <summary>
        /// Licence code this build requires. The constructor parses the four-digit code from the
        /// licence text, and when it differs from this value it wipes the stored licence and marks
        /// the program for closing.
        /// </summary>
        int currl = 2025;
        /// <summary>
        /// Appears only in the licence-mismatch message, and only when the licence code read is
        /// 2024.
        /// </summary>
        string last_24 = "0.00x00";

        /// <summary>
        /// Set when licence handling decides the program must restart. The constructor then returns
        /// before InitializeComponent, so no controls exist on this instance.
        /// </summary>
        public static bool ShouldExit = false;
        CV_user akt_user = new CV_user();
        DataTable tb_lek;
        DataTable tb_schedul;
        DataTable tb_pacjent;
        DateTime akt_day = DateTime.Now.Date;
        string prog_name = "CV_REJESTR";
        string url_setup = "http://vendor.example/files/cv_klinika/cv_klinika.msi";
        /// <summary>
        /// Filled once per instance, before the constructor body runs, by a WMI query on the
        /// Win32_Processor class through test_bazy.getManagementInfo.
        /// </summary>
        string strProcessorId = test_bazy.getManagementInfo("Win32_Processor", "ProcessorId");
        /// <summary>
        /// main_login, main_haslo and main_demo come from the licence. A real licence copies in the
        /// decrypted login and password; a company name starting with demo sets DEMO for both.
        /// </summary>
        public string main_login = "";
        public string main_haslo = "";
        public bool main_demo;
        /// <summary>
        /// Shared parameter row. It starts as row 0 of tab_par read from cv_opc.xml, is replaced by
        /// get_par after the server checks, and is replaced again by get_par_prc when a non-admin
        /// user logs in. Those methods copy many columns out of the current row, so each
        /// replacement must keep every column they read.
        /// </summary>
        public DataRow rek_par1;
        /// <summary>
        /// A relative file name, so the settings file is looked up in the process working
        /// directory, which is not necessarily the folder of the executable.
        /// </summary>
        string plk_par;
        DataTable tab_par = new DataTable();
        DataTable tab_prac = new DataTable();
        DataTable tab_odb = new DataTable();
        DataTable tab_dst = new DataTable();
        DataTable tab_knt = new DataTable();
        DataTable tab_ktk = new DataTable();
        DataTable tab_dok = new DataTable();
        string temp_pth = "";
        /// <summary>
        /// db1 and cs describe the main database and its connection string. cs starts as the
        /// cv_proc.GetConnectionString result, and check_user later rebuilds it by hand from the
        /// decrypted fields.
        /// </summary>
        dane_bazy db1 = new dane_bazy();
        string cs = "";
        /// <summary>
        /// db2 and cs_dod describe the auxiliary database, checked as base 2. In this file only
        /// sprawdz_baze and is_serwer use them.
        /// </summary>
        dane_bazy db2 = new dane_bazy();
        string cs_dod = "";
        /// <summary>
        /// Decrypted server, database, user and password for base 1; the port is kept as stored.
        /// They feed db1, the fallback connection in is_serwer and the connection string rebuilt in
        /// check_user.
        /// </summary>
        string msq_name = "";
        string msq_port = "";
        string msq_baza = "";
        string msq_user = "";
        string msq_pass = "";
        /// <summary>
        /// Shared connection created from cs. after_start and is_serwer close it and dispose it,
        /// and check_user replaces it with a new one built from the rebuilt cs.
        /// </summary>
        MySqlConnection sc;
        /// <summary>
        /// The same settings for base 2, feeding db2 and the fallback connection in is_serwer.
        /// </summary>
        string msq_name_bis = "";
        string msq_port_bis = "";
        string msq_baza_bis = "";
        string msq_user_bis = "";
        string msq_pass_bis = "";
        /// <summary>
        /// Set when a slice of the licence rights block starts with XXX, together with the bundle
        /// of rights granted in that case.
        /// </summary>
        public bool main_free6 = false;
        bool close_now = false;
        /// <summary>
        /// Set by the constructor when the licence checks fail. The constructor cannot end the
        /// program itself, so Form_REJESTR_Activated reads this flag and exits the process.
        /// </summary>
        bool czy_close = false;
        ToolTip _toolTip = new ToolTip();
        Control _currentToolTipControl;
        Thread thrc;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();
        string spec_start = "";
        bool tryb_check = false;
        /// <summary>
        /// Passed to sprawdz_baze as always_check. While it is true, existing tables are re-checked
        /// even when the database version equals prog_wer.
        /// </summary>
        bool always = true;
        Image akt_logo;

        /// <summary>
        /// Static reference day, set by the constructor to the previous working day: one day back,
        /// or three days back when today is Monday.
        /// </summary>
        static DateTime last_time = DateTime.Now.Date.AddDays(-1); 
        public static bool MGZ = false;
        public static bool SRV = false;
        public static bool SPS = false;
        public static bool FTR = false;
        public static bool CMV = false;
        public static bool KAS = false;
        public static bool CRM = false;
        public static bool KSH = false;
        public static bool KDR = false;
        public static bool EST = false;
        public static bool PRD = false;
        public static bool CRD = false;
        public static bool KLN = false;
        public static string u_MGZ = "";
        public static string u_SRV = "";
        public static string u_SPS = "";
        public static string u_FTR = "";
        public static string u_CMV = "";
        public static string u_KAS = "";
        public static string u_CRM = "";
        public static string u_KSH = "";
        public static string u_KDR = "";
        public static string u_EST = "";
        public static string u_PRD = "";
        public static string u_CRD = "";
        public static string u_KLN = "";
        public static bool XXX = false;
        public static string u_XXX = "";
        /// <summary>
        /// Module codes in the same order as rights, so rights[j] holds the entitlement for
        /// names[j]. is_lic and il_dni scan only indexes 0 to 14, which leaves the code at index 15
        /// outside their loops.
        /// </summary>
        string[] names = new string[] { "MGZ", "SRV", "SPS", "FTR", "KSH", "KDR", "KAS", "BAN", "CMV", "PRD", "SFK", "EST", "CRM", "KLN", "XXX", "CRD" };
        /// <summary>
        /// Entitlement per module: empty means none, OK means unlimited, and anything else is an
        /// expiry date as a short-date string in the yyyy-MM-dd pattern set by the constructor.
        /// </summary>
        string[] rights = new string[16];
        /// <summary>
        /// Cleared when the licence lacks the CRD right or its remaining days fall below zero. The
        /// constructor then disables the form, and Activated switches to demo and exits.
        /// </summary>
        bool let_run = true;
        /// <summary>
        /// Login state shared across the form: START before the checks, LOGIN once the login panel
        /// is ready, USER or ADMIN after check_user succeeds, SET when only the settings menu is
        /// offered, and empty after a failed login.
        /// </summary>
        public static string state = "START";
        DataTable tb_base = new DataTable();
        /// <summary>
        /// ost_user, ost_time and ost_tics remember the last entry written by zapisz_wejscie. A
        /// second call for the same code within five seconds reuses the earlier ticks instead of
        /// adding another log row.
        /// </summary>
        int ost_user;
        DateTime ost_time = DateTime.MinValue;
        long ost_tics;
        DataGridViewRow dgr;

        /// <summary>
        /// Does all start-up work before the window is shown: licence reading and validation, the
        /// settings file, server and database checks, login preparation and the logo. Any failure
        /// that needs a restart sets czy_close, which Activated turns into a process exit.
        /// </summary>
        public Form_REJESTR()
        {
            // Clones the current culture so that only the date patterns change. With yyyy-MM-dd as
            // the short date, ToShortDateString and DateTime.ToString emit the text this class
            // writes into SQL literals and into rights, and Convert.ToDateTime reads it back.
            System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            customCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            customCulture.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            // Example: on Monday hd = 1 + 2 = 3, so last_time is the previous Friday; on any other
            // day hd = 1, which gives yesterday.
            int df = 1;
            DayOfWeek dfw = DateTime.Now.DayOfWeek;
            int hd = df + (dfw == DayOfWeek.Monday ? 2 : 0);
            last_time = DateTime.Now.Date.AddDays(-hd);

            // Demo defaults. Each LicenceManager.Get below passes the current value as its second
            // argument.
            string inf = "demo";
            string sid = "000-00-00-000";
            string sl = "demo";
            string sh = "demo";
            string ssi = "";
            string sn = "";

            // Every right starts empty, meaning no entitlement, so any module missing from the
            // licence stays disabled.
            for (int i = 0; i < rights.Length; i++) rights[i] = "";

            inf = LicenceManager.Get("user_info", inf);
            sid = LicenceManager.Get("user_nip", sid);
            sl = LicenceManager.Get("user_login", sl);
            sh = LicenceManager.Get("user_pass", sh);
            ssi = LicenceManager.Get("user_enid", ssi);
            sn = LicenceManager.Get("user_logo", sn);

            // Because && binds tighter than ||, this reads: empty text, or text of at least five
            // characters that starts with ERROR. The length test keeps Substring from throwing on
            // short values. The form_name dialog then either collects a licence (Tag CLOSE,
            // restart required) or the program falls back to demo values and LicenceManager.Demo.
            if (inf.Length==0 ||inf.Length>=5 && inf.Substring(0, 5).Equals("ERROR"))
            {
                form_name log = new form_name(prog_name + " " + prog_wer);
                log.ShowDialog();
                if (log.Tag.ToString() == "CLOSE")
                {
                    MessageBox.Show("Informacje pobrano, uruchom program ponownie...", "Wymagany restart programu...");
                    czy_close = true;
                }
                else
                {
                    inf = "demo";
                    sid = "000-00-00-000";
                    sl = "demo";
                    sh = "demo";
                    sn = "";
                    LicenceManager.Demo();
                }
                log.Dispose();
            }

            // Returning here skips InitializeComponent and the rest of start-up, leaving
            // ShouldExit as the only signal on this instance.
            if (czy_close)
            {
                ShouldExit = true;
                return;
            }

            string firma = "demo";
            string ulica = "demo";
            string kod = "demo";
            string nip = "000-00-00-000";
            string kod_licencja = "demo";
            int pro_licencja = 0;

            string in2;
            string lic0 = inf;
            string lic1 = "";
            string lic2 = "";
            string logo = "";
            // Demo licence: every module gets an expiry three months from today, so is_lic accepts
            // each one and il_dni reports the days left.
            if (inf.Equals("demo"))
            {
                main_demo = true;
                MessageBox.Show("Wersja demo o ograniczonym zakresie działania...");
                for (int i = 0; i < rights.Length; i++) rights[i] = DateTime.Now.AddMonths(3).ToShortDateString();
                let_run = true;
            }
            else if (inf.Length >= 5 && inf.Substring(0, 5).Equals("ERROR"))
            {
                MessageBox.Show(lic0);
                czy_close = true;
            }
            else if (inf != "demo")
            {
                // The order matters. The password field is decrypted first with a fixed key, and
                // its plaintext is wrapped into the key for the info and login fields, so a wrong
                // password field leaves the rest unreadable.
                lic1 = sl;
                lic2 = sh;
                logo = sn;
                string klc = "1986";
                lic2 = test_bazy.Decrypt(sh, true, klc).Trim();
                klc = "19" + lic2 + "86";
                lic0 = test_bazy.Decrypt(inf, true, klc);
                lic1 = test_bazy.Decrypt(sl, true, klc);
                // The info text must be at least 704 characters long because the licence code is
                // read from positions 700 to 703. Shorter text clears the stored licence and ends
                // the run.
                if (lic0.Length < 704)
                {
                    MessageBox.Show("Uszkodzona licencja (brak roku!!!), utwórz ją ponownie...(" + lic0.Length.ToString() + ")", "Uruchom ponownie program...");
                    czy_close = true;
                    LicenceManager.Clear();
                }
                else
                {
                    ssi = test_bazy.Decrypt(ssi, true, klc);
                    // Fixed-width layout: 0-99 company, 100-199 street, 200-299 postal line,
                    // 300-349 tax number, 400-699 the rights block, 700-703 the licence code, and
                    // optionally 704-707 a number stored as line_num.
                    firma = lic0.Substring(0, 100).Trim();
                    ulica = lic0.Substring(100, 100).Trim();
                    kod = lic0.Substring(200, 100).Trim();
                    nip = lic0.Substring(300,  50).Trim();
                    kod_licencja = lic0.Substring(700, 4).Trim();
                    // PadRight(300) restores the length that Trim may have removed, so each of the
                    // fifteen 20-character slices below can be cut without an out-of-range error.
                    in2 = lic0.Substring(400, 300).Trim().PadRight(300);
                    // These four digits are optional. A missing or non-numeric value leaves
                    // pro_licencja at 0, which shows as 0000 in the title.
                    if (lic0.Length >= 708)
                    {
                        try
                        {
                            pro_licencja = Convert.ToInt16(lic0.Substring(704, 4).Trim());
                        }
                        catch
                        {
                        }
                    }
                    // All three address fields being blank marks the licence as damaged: the
                    // stored licence is cleared and czy_close is set.
                    if (firma.Length == 0 && ulica.Length == 0 && kod.Length == 0)
                    {
                        MessageBox.Show("Błędne dane licencyjne - wczytaj licencję na nowo...", "Nic z tego...");
                        czy_close = true;
                        LicenceManager.Clear();
                    }
                    bool ch_xxx = false;
                    // Each slice i covers in2[i*20 .. i*20+19]: ten characters of module name
                    // followed by ten of date. Example: slice 3 starts at 60. If its first ten
                    // characters contain SRV, rights[1] becomes OK when the date part is blank,
                    // and otherwise the parsed date as a short date. A date that fails to parse
                    // leaves DateTime.MaxValue, so that module never expires. Only the first names
                    // entry found in the name part is used.
                    for (int i = 0; i < 15; i++)
                    {
                        string vr = in2.Substring(i * 20, 20);
                        string p = vr.Substring(0, 10);
                        string d = vr.Substring(10, 10);
                        // A slice whose name begins with XXX marks the bundle handled after the
                        // loop.
                        if (vr.Substring(0, 3) == "XXX") ch_xxx = true;
                        for (int j = 0; j < names.Length; j++)
                        {
                            string np = names[j];
                            if (p.Contains(np))
                            {
                                if (d.Trim().Length == 0)
                                {
                                    rights[j] = "OK";
                                    break;
                                }
                                DateTime ddt = DateTime.MaxValue;
                                try
                                {
                                    ddt = Convert.ToDateTime(d);
                                }
                                catch
                                {
                                }
                                rights[j] = ddt.ToShortDateString();
                                break;
                            }
                        }
                    }
                    // Index 15 (CRD) is granted without condition for any parsed licence.
                    rights[15] = "OK";

                    // The bundle grants OK to every code found in the list. The test is a
                    // substring match on the comma-joined text, so a code from names is granted
                    // only when it appears there.
                    if (ch_xxx)
                    {
                        string ls = "MGZ,SRV,SPS,FTR,KAS,CMV,CRM,XXX,CRD";
                        for (int j = 0; j < names.Length; j++)
                        {
                            string p = names[j];
                            if (ls.Contains(p)) rights[j] = "OK";
                        }
                        main_free6 = true;
                    }

                    int lpr = 0;
                    // A company name beginning with demo turns the licence into demo mode, with
                    // every right unlimited and the code text set to demo, which skips the code
                    // comparison below.
                    if (firma.PadRight(4).Substring(0, 4) == "demo")
                    {
                        main_demo = true;
                        main_login = "DEMO";
                        main_haslo = "DEMO";
                        kod_licencja = "demo";
                        for (int i = 0; i < rights.Length; i++) rights[i] = "OK";
                    }
                    else
                    {
                        main_demo = false;
                        main_login = lic1;
                        main_haslo = lic2;
                        // A non-numeric code leaves lpr at 0, formatted as 0000. That can never
                        // equal currl, so it leads to the mismatch branch.
                        try
                        {
                            lpr = Convert.ToInt32(kod_licencja);
                        }
                        catch
                        {
                        }
                        kod_licencja = lpr.ToString("0000");
                    }

                    if (kod_licencja != "demo")
                    {
                        // A mismatch wipes all six stored licence values and writes ERROR into
                        // user_info, so the next start enters the licence dialog branch above.
                        if (currl != lpr)
                        {
                            string inf2 = "Dla programu w wersji " + prog_wer + " wymagany kod licencji to: " + currl.ToString() + Environment.NewLine;
                            inf2 += "Kod twojej licencji to: " + lpr.ToString("0000") + Environment.NewLine + Environment.NewLine;
                            inf2 += "Zaktualizuj licencję lub pobierz odpowiednią wersję programu...";
                            if (lpr == 2024) inf2 += Environment.NewLine + "(maksymalny numer wersji dla licencji 2024 to: " + last_24 + ")";
                            MessageBox.Show(inf2, "Odśwież licencję...");
                            LicenceManager.Set("user_info", "ERROR");
                            LicenceManager.Set("user_nip", "");
                            LicenceManager.Set("user_login", "");
                            LicenceManager.Set("user_pass", "");
                            LicenceManager.Set("user_enid", "");
                            LicenceManager.Set("user_logo", "");
                            czy_close = true;
                        }
                        else
                        {
                            czy_close = false;
                            // Rejects program versions whose first four characters sort before
                            // 1.00 when the required code is later than 2024. With prog_wer
                            // 1.00a05 the prefix equals 1.00, Compare returns 0, and the run
                            // continues.
                            if (String.Compare(prog_wer.Substring(0, 4), "1.00") < 0 && currl > 2024) czy_close = true;
                            if (czy_close) MessageBox.Show("Niewłaściwy numer wersji programu...", "Błąd licencji...");
                        }
                    }
                }
            }

            this.Opacity = 1.0;
            // Controls exist only from here on, so the licence code above can report only through
            // MessageBox.
            InitializeComponent();
            this.Name = "MAIN_FORM";
            this.Text = "Obvavan-REJESTR v." + prog_wer + " - System zarządzania zapisami dokumentacji i incydentami bezpieczeństwa";
            this.Opacity = 100;

            // Colour of the licence label for a numeric code Y above 2000: green until the end of
            // year Y, red text from the next day, and bold text on a red background from 14 March
            // of year Y+1. The text demo fails to parse, leaves ilp at 0 and keeps the default
            // colour.
            lab_lic.Text = "Licencja " + kod_licencja;
            int ilp = 0;
            try
            {
                ilp = Convert.ToInt32(kod_licencja);
            }
            catch
            {
            }
            if (ilp > 2000)
            {
                DateTime odp = new DateTime(ilp + 1, 3 , 14);
                if (DateTime.Now >= odp)
                {
                    lab_lic.BackColor = Color.Red;
                    lab_lic.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                }
                else if (DateTime.Now > new DateTime(ilp, 12, 31))
                {
                    lab_lic.ForeColor = Color.Red;
                }
                else
                {
                    lab_lic.ForeColor = Color.Green;
                }
                
            }
            lab_lic.Visible = true;
            panel1.Visible = true;
            lb_stat.Text = state;
            lab_ver.Text = "v." + prog_wer;
            lab_firma.Text = firma + " " + ulica + " " + kod;
            if (firma.ToUpper() == "DEMO")
            {
                lab_firma.ForeColor = Color.Red;
            }
            else
            {
                lab_firma.ForeColor = Color.Green;
            }

            // is_lic always answers true for CRD, so this first branch cannot disable the form.
            // The real limit comes from il_dni: fewer than 14 days shows a warning, and below zero
            // clears let_run.
            let_run = true;
            double dnl = il_dni("CRD");
            if (!is_lic("CRD"))
            {
                lab_firma.Text = "Brak uprawnień do programu...";
                lab_firma.ForeColor = Color.Red;
                let_run = false;
            }
            else if (dnl < 14)
            {
                lab_firma.Text = "Wersja ograniczona czasowo - dni: " + dnl.ToString();
                lab_firma.ForeColor = Color.Red;
            }
            if (dnl < 0) let_run = false;

            // The table lives in a DataSet named after the program, so WriteXml and ReadXml use
            // that name and the table name c_opc. def_tables must add the columns before ReadXml
            // so that stored values land in known columns.
            System.Data.DataSet ds1 = new DataSet(prog_name);
            tab_par = ds1.Tables.Add("c_opc");

            def_tables();

            plk_par = "cv_opc.xml";
            if (File.Exists(plk_par))
            {
                try
                {
                    tab_par.ReadXml(plk_par);
                }
                catch
                {
                }
            }
            // With no stored settings, one row of placeholder text is written to disk so the
            // settings dialog has a file and a row to edit. rek_par1 is always row 0.
            if (tab_par.Rows.Count == 0)
            {
                DataRow d1 = tab_par.NewRow();
                d1["sq_name"] = "nazwa_serwera";
                d1["sq_port"] = "";
                d1["sq_baza"] = "nazwa_bazy";
                d1["sq_user"] = "user_login";
                d1["sq_pass"] = "user_pass";
                d1["sq_name_bis"] = "nazwa_serwera_bis";
                d1["sq_port_bis"] = "";
                d1["sq_baza_bis"] = "nazwa_bazy_bis";
                d1["sq_user_bis"] = "user_login_bis";
                d1["sq_pass_bis"] = "user_pass_bis";
                tab_par.Rows.Add(d1);
                tab_par.WriteXml(plk_par);
            }
            rek_par1 = tab_par.Rows[0];
            if (tryb_check) MessageBox.Show("Czytam dane z licencji");
            // Company data from the licence overrides whatever the settings file holds.
            rek_par1["line_adr1"] = firma;
            rek_par1["line_adr2"] = ulica;
            rek_par1["line_adr3"] = kod;
            rek_par1["line_nip"] = nip;

            rek_par1["wersja"] = prog_wer;
            rek_par1["logo"] = logo;
            rek_par1["logo_tmp"] = logo;
            rek_par1["line_num"] = pro_licencja.ToString("0000");

            // Server, database, user and password are stored encrypted and decrypted here with a
            // fixed key. The two port fields are stored and used as plain text.
            msq_name = test_bazy.Decrypt(rek_par1["sq_name"].ToString(), true, "1234");
            msq_port = rek_par1["sq_port"].ToString();
            msq_baza = test_bazy.Decrypt(rek_par1["sq_baza"].ToString(), true, "1234");
            msq_user = test_bazy.Decrypt(rek_par1["sq_user"].ToString(), true, "1234");
            msq_pass = test_bazy.Decrypt(rek_par1["sq_pass"].ToString(), true, "1234");

            msq_name_bis = test_bazy.Decrypt(rek_par1["sq_name_bis"].ToString(), true, "1234");
            msq_port_bis = rek_par1["sq_port_bis"].ToString();
            msq_baza_bis = test_bazy.Decrypt(rek_par1["sq_baza_bis"].ToString(), true, "1234");
            msq_user_bis = test_bazy.Decrypt(rek_par1["sq_user_bis"].ToString(), true, "1234");
            msq_pass_bis = test_bazy.Decrypt(rek_par1["sq_pass_bis"].ToString(), true, "1234");

            // Both descriptors are built before any connection is tried, because is_serwer and
            // sprawdz_baze rebuild connection strings from them.
            db1 = new dane_bazy();
            db1.Server = msq_name;
            db1.Port = msq_port;
            db1.Database = msq_baza;
            db1.User = msq_user;
            db1.Password = msq_pass;
            cs = cv_proc.GetConnectionString(db1);

            db2 = new dane_bazy();
            db2.Server = msq_name_bis;
            db2.Port = msq_port_bis;
            db2.Database = msq_baza_bis;
            db2.User = msq_user_bis;
            db2.Password = msq_pass_bis;
            cs_dod = cv_proc.GetConnectionString(db2);

            lab_firma.Text = rek_par1["line_adr1"].ToString() + " " + rek_par1["line_adr2"].ToString() + " " + rek_par1["line_adr3"].ToString();
            // The title gains the database and server names and the four-digit number from the
            // licence, so several running copies can be told apart.
            this.Text = this.Text + " - (" + msq_baza + " - " + msq_name + ") [" + rek_par1["line_num"].ToString() + "]";

            sc = new MySqlConnection(cs);
            int w = Screen.PrimaryScreen.WorkingArea.Width;
            int h = Screen.PrimaryScreen.WorkingArea.Height;
            this.Top = 0;
            this.Left = 0;
            // Window placement follows the value from cv_proc.IsApplicationAlreadyRunning: 2 puts
            // the window top-right, 3 bottom-left and 4 bottom-right, while any other value leaves
            // it in the top-left corner. The method is called up to three times, once for each
            // comparison.
            if (cv_proc.IsApplicationAlreadyRunning() == 2)
            {
                this.Left = w - this.Width;
                this.Top = 0;
            }
            else if (cv_proc.IsApplicationAlreadyRunning() == 3)
            {
                this.Left = 0;
                this.Top = h - this.Height;
            }
            else if (cv_proc.IsApplicationAlreadyRunning() == 4)
            {
                this.Left = w - this.Width;
                this.Top = h - this.Height;
            }

            // set_ro(true) locks the working controls and shows the login panel. sprawdz_baze
            // hides that panel while it works, and after_start shows it again on success.
            set_ro(true);
            // after_start returns true only when both servers and databases passed and staff were
            // loaded. always forces the table checks even when the versions match.
            bool cts = after_start(always);

            // After a successful check, init sets up the date picker and the list. Without it the
            // login controls stay hidden, and only the short settings menu built by after_start
            // remains. Without a licence the whole form is disabled except the company label that
            // carries the reason.
            if (let_run)
            {
                if (cts) init();
                else
                {
                    pn_login.Visible = false;
                    bt_log.Visible = false;
                }
            }
            else
            {
                pn_login.Visible = false;
                bt_log.Visible = false;
                Enabled = false;
                lab_firma.Enabled = true;
                this.Text = this.Text + " - BRAK AKTYWNEJ LICENCJI";
            }

            // The logo comes from the licence as Base64. Bad text or bad image data leave akt_logo
            // null and the picture box empty; a good image is scaled to the picture box size by
            // cv_proc.ScaleImage.
            string ssn = rek_par1["logo"].ToString();
            byte[] image = null;
            try
            {
                image = Convert.FromBase64String(ssn);
            }
            catch
            {
            }
            Image ims = null;
            akt_logo = null;
            if (image != null && image.Length > 0)
            {
                try
                {
                    ims = Image.FromStream(new MemoryStream(image));
                    akt_logo = ims;
                    int pw = pcb_logo.Width;
                    int dh = pcb_logo.Height;
                    if (ims != null)
                    {
                        try
                        {
                            pcb_logo.Image = cv_proc.ScaleImage(ims, pw, dh);
                        }
                        catch
                        {
                        }
                    }
                    else pcb_logo.Image = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Installs the one-item close menu, which a successful login replaces with the user or
        /// admin menu.
        /// </summary>
        private void Form_REJESTR_Load(object sender, EventArgs e)
        {
            menu_close();
        }

        /// <summary>
        /// Runs every time the window gains focus, which is where flags set during construction
        /// take effect. czy_close ends the process at once, a missing licence switches storage to
        /// demo and exits, and a logged-in USER gets the list refreshed on every activation.
        /// </summary>
        private void Form_REJESTR_Activated(object sender, EventArgs e)
        {
            if (czy_close)
            {
                timer1.Stop();
                timer1.Dispose();
                timer2.Stop();
                timer2.Dispose();

                Environment.Exit(0);
                return;
            }
            if (!let_run)
            {
                MessageBox.Show("Przechodzę w tryb 'demo'...", "Brak licencji...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                LicenceManager.Demo();
                timer1.Stop();
                timer1.Dispose();
                timer2.Stop();
                timer2.Dispose();

                this.Tag = "0";
                Environment.Exit(0);
            }
            if (state == "USER")
            {
                fast_ref();
            }
        }

        /// <summary>
        /// Puts a placeholder user with code 1 into akt_user before anyone logs in. It then opens
        /// and closes one connection through cv_proc.SafeOpen, sets the start picker to today and
        /// loads the list for that day.
        /// </summary>
        private void init()
        {
            akt_user = new CV_user();
            akt_user.id = 0;
            akt_user.kod = 1;
            akt_user.imie = "Czerwony";
            akt_user.nazwisko = "Kapturek";
            MySqlConnection mysqlc = new MySqlConnection(cs);
            cv_proc.SafeOpen(mysqlc);
            mysqlc.Close();
            mysqlc.Dispose();

            dtp_od.Value = akt_day;
            show_day(akt_day, akt_day);
            // Each call to init adds one more Tick handler to timer1.
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        /// <summary>
        /// Defines the local settings columns. get_par and get_par_prc read most of these names
        /// from rek_par1, so removing one breaks those copies.
        /// </summary>
        private void def_tables()
        {
            tab_par.Columns.Add("line_adr1", typeof(string));
            tab_par.Columns.Add("line_adr2", typeof(string));
            tab_par.Columns.Add("line_adr3", typeof(string));
            tab_par.Columns.Add("line_adr4", typeof(string));
            tab_par.Columns.Add("line_nip", typeof(string));
            tab_par.Columns.Add("sq_name", typeof(string));
            tab_par.Columns.Add("sq_port", typeof(string));
            tab_par.Columns.Add("sq_baza", typeof(string));
            tab_par.Columns.Add("sq_user", typeof(string));
            tab_par.Columns.Add("sq_pass", typeof(string));
            tab_par.Columns.Add("sq_name_bis", typeof(string));
            tab_par.Columns.Add("sq_port_bis", typeof(string));
            tab_par.Columns.Add("sq_baza_bis", typeof(string));
            tab_par.Columns.Add("sq_user_bis", typeof(string));
            tab_par.Columns.Add("sq_pass_bis", typeof(string));
            tab_par.Columns.Add("wersja", typeof(string));
            tab_par.Columns.Add("logo", typeof(string));
            tab_par.Columns.Add("logo_tmp", typeof(string));
            tab_par.Columns.Add("line_konto_PLN", typeof(string));
            tab_par.Columns.Add("line_swift_PLN", typeof(string));
            tab_par.Columns.Add("line_konto_EUR", typeof(string));
            tab_par.Columns.Add("line_swift_EUR", typeof(string));
            tab_par.Columns.Add("line_konto_USD", typeof(string));
            tab_par.Columns.Add("line_swift_USD", typeof(string));
            tab_par.Columns.Add("line_VAT_PLN", typeof(string));
            tab_par.Columns.Add("line_swift_VAT_PLN", typeof(string));
            tab_par.Columns.Add("oddzial", typeof(string));
            tab_par.Columns.Add("line_num", typeof(string));
        }

        /// <summary>
        /// Builds an empty table with one string column for each entry of
        /// test_bazy.lista_parametrow. The array has four columns per parameter, so Length / 4 is
        /// the parameter count: for 30 parameters Length is 120 and il_par is 30.
        /// </summary>
        private DataTable def_par()
        {
            string[,] pne = test_bazy.lista_parametrow();
            int il_par = pne.Length / 4;
            DataTable dtk = new DataTable();
            for (int i = 0; i < il_par; i++)
            {
                string c1 = pne[i, 0];
                string c2 = pne[i, 1];
                Type cTyp = typeof(string);
                dtk.Columns.Add(c1, cTyp);
            }
            return dtk;
        }

        /// <summary>
        /// Builds the site-wide parameter row in three layers: defaults from the fourth column of
        /// lista_parametrow, then the CV_PARAMS rows with kod 0, then fixed licence, server, logo
        /// and bank fields copied from rek_par1. When the server cannot be opened, only the
        /// defaults remain.
        /// </summary>
        private DataRow get_par(string csp)
        {
            MySqlConnection msc = new MySqlConnection(csp);
            DataRow kr_par = def_par().NewRow();
            string[,] pne = test_bazy.lista_parametrow();
            int il_par = pne.Length / 4;
            for (int i = 0; i < il_par; i++)
            {
                string c1 = pne[i, 0];
                string c3 = pne[i, 3];
                kr_par[c1] = c3;
            }               
            try
            {
                msc.Open();
            }
            catch
            {
            }
            // Without an open connection the CV_PARAMS layer and the rek_par1 copies are both
            // skipped.
            if (msc.State == ConnectionState.Open)
            {
                MySqlDataAdapter dar1;
                dar1 = new MySqlDataAdapter("SELECT * FROM CV_PARAMS WHERE klucz<>'' AND kod=0", msc);
                DataTable d1 = new DataTable();
                dar1.Fill(d1);
                dar1.Dispose();

                for (int j = 0; j < d1.Rows.Count; j++)
                {
                    DataRow dx = d1.Rows[j];
                    string cp1 = dx["klucz"].ToString();
                    string cp2 = dx["wartosc"].ToString();
                    // Only this key is stored encrypted, under its own key. When decryption
                    // throws, the raw text is kept.
                    if (cp1 == "line_ksef_token")
                    {
                        try
                        {
                            cp2 = test_bazy.Decrypt(cp2, true, "4321");
                        }
                        catch
                        {
                        }
                    }
                    // A key that is not a column of the parameter list throws on assignment and is
                    // skipped, so unknown rows in CV_PARAMS have no effect.
                    try
                    {
                        kr_par[cp1] = cp2;
                    }
                    catch
                    {
                    }
                }
                // These copies make the local values win over anything stored under the same keys
                // in CV_PARAMS.
                kr_par["line_num"] = rek_par1["line_num"].ToString();

                kr_par["line_adr1"] = rek_par1["line_adr1"].ToString();
                kr_par["line_adr2"] = rek_par1["line_adr2"].ToString();
                kr_par["line_adr3"] = rek_par1["line_adr3"].ToString();
                kr_par["line_adr4"] = rek_par1["line_adr4"].ToString();
                kr_par["line_nip"] = rek_par1["line_nip"].ToString();

                kr_par["sq_name"] = rek_par1["sq_name"].ToString();
                kr_par["sq_port"] = rek_par1["sq_port"].ToString();
                kr_par["sq_baza"] = rek_par1["sq_baza"].ToString();
                kr_par["sq_user"] = rek_par1["sq_user"].ToString();
                kr_par["sq_pass"] = rek_par1["sq_pass"].ToString();

                kr_par["sq_name_bis"] = rek_par1["sq_name_bis"].ToString();
                kr_par["sq_port_bis"] = rek_par1["sq_port_bis"].ToString();
                kr_par["sq_baza_bis"] = rek_par1["sq_baza_bis"].ToString();
                kr_par["sq_user_bis"] = rek_par1["sq_user_bis"].ToString();
                kr_par["sq_pass_bis"] = rek_par1["sq_pass_bis"].ToString();

                kr_par["wersja"] = rek_par1["wersja"].ToString();
                kr_par["logo"] = rek_par1["logo"].ToString();
                kr_par["logo_tmp"] = rek_par1["logo_tmp"].ToString();

                kr_par["line_konto_PLN"] = rek_par1["line_konto_PLN"].ToString();
                kr_par["line_swift_PLN"] = rek_par1["line_swift_PLN"].ToString();
                kr_par["line_konto_EUR"] = rek_par1["line_konto_EUR"].ToString();
                kr_par["line_swift_EUR"] = rek_par1["line_swift_EUR"].ToString();
                kr_par["line_konto_USD"] = rek_par1["line_konto_USD"].ToString();
                kr_par["line_swift_USD"] = rek_par1["line_swift_USD"].ToString();
            }
            msc.Close();
            msc.Dispose();
            // Normalises two switches. Any value that is a substring of TPD, for example T, D or
            // PD, is kept, and anything else, such as X, becomes N. tryb_ksef_token is treated the
            // same way against NP.
            string ss8 = kr_par["use_KSeF"].ToString();
            if (!"TPD".Contains(ss8)) kr_par["use_KSeF"] = "N";
            string ss9 = kr_par["tryb_ksef_token"].ToString();
            if (!"NP".Contains(ss9)) kr_par["tryb_ksef_token"] = "N";

            return kr_par;
        }

        /// <summary>
        /// Builds a per-user parameter row. CV_PARAMS rows whose kod equals the user code fill only
        /// non-empty values into a fresh row that has no defaults. A long list of columns is then
        /// copied from the current rek_par1, so for those keys the site-wide value replaces the
        /// user value. rek_par1 must already hold every copied column, which is the case after
        /// get_par and test_bazy.check_rkp.
        /// </summary>
        private DataRow get_par_prc(string csp, int prc)
        {
            MySqlConnection msc = new MySqlConnection(csp);
            DataRow dtr = def_par().NewRow();
            try
            {
                msc.Open();
            }
            catch
            {
            }
            // On a failed open the row comes back with no values at all, and check_user passes it
            // on to check_rkp as it is.
            if (msc.State == ConnectionState.Open)
            {
                // prc is an integer, so the query text gains only digits.
                MySqlDataAdapter dar1 = new MySqlDataAdapter("SELECT * FROM CV_PARAMS WHERE klucz<>'' AND kod=" + prc.ToString(), msc);
                DataTable d1 = new DataTable();
                dar1.Fill(d1);
                dar1.Dispose();
                for (int j = 0; j < d1.Rows.Count; j++)
                {
                    DataRow dx = d1.Rows[j];
                    string cp1 = dx["klucz"].ToString();
                    string cp2 = dx["wartosc"].ToString();
                    // Empty stored values are skipped so they cannot blank out a column.
                    if (cp2.Length > 0)
                    {
                        try
                        {
                            dtr[cp1] = cp2;
                        }
                        catch
                        {
                        }
                    }
                }
                dtr["line_num"] = rek_par1["line_num"].ToString();

                dtr["line_adr1"] = rek_par1["line_adr1"].ToString();
                dtr["line_adr2"] = rek_par1["line_adr2"].ToString();
                dtr["line_adr3"] = rek_par1["line_adr3"].ToString();
                dtr["line_adr4"] = rek_par1["line_adr4"].ToString();
                dtr["line_nip"] = rek_par1["line_nip"].ToString();
                dtr["line_nip_prefix"] = rek_par1["line_nip_prefix"].ToString();
                dtr["line_ksef_token"] = rek_par1["line_ksef_token"].ToString();
                dtr["line_regon"] = rek_par1["line_regon"].ToString();
                dtr["line_urzad"] = rek_par1["line_urzad"].ToString();

                dtr["line_wojewodztwo"] = rek_par1["line_wojewodztwo"].ToString();
                dtr["line_powiat"] = rek_par1["line_powiat"].ToString();
                dtr["line_gmina"] = rek_par1["line_gmina"].ToString();
                dtr["line_ulica"] = rek_par1["line_ulica"].ToString();
                dtr["line_nrdomu"] = rek_par1["line_nrdomu"].ToString();
                dtr["line_nrlokalu"] = rek_par1["line_nrlokalu"].ToString();
                dtr["line_miejscowosc"] = rek_par1["line_miejscowosc"].ToString();
                dtr["line_kodpocztowy"] = rek_par1["line_kodpocztowy"].ToString();
                dtr["line_poczta"] = rek_par1["line_poczta"].ToString();

                dtr["line_email"] = rek_par1["line_email"].ToString();
                dtr["line_telefon"] = rek_par1["line_telefon"].ToString();
                dtr["line_podmiot"] = rek_par1["line_podmiot"].ToString();
                dtr["line_imie"] = rek_par1["line_imie"].ToString();
                dtr["line_nazwisko"] = rek_par1["line_nazwisko"].ToString();
                dtr["line_data_ur"] = rek_par1["line_data_ur"].ToString();
                dtr["line_BDO"] = rek_par1["line_BDO"].ToString();

                dtr["left_marg"] = rek_par1["left_marg"].ToString();

                dtr["sq_name"] = rek_par1["sq_name"].ToString();
                dtr["sq_port"] = rek_par1["sq_port"].ToString();
                dtr["sq_baza"] = rek_par1["sq_baza"].ToString();
                dtr["sq_user"] = rek_par1["sq_user"].ToString();
                dtr["sq_pass"] = rek_par1["sq_pass"].ToString();

                dtr["sq_name_bis"] = rek_par1["sq_name_bis"].ToString();
                dtr["sq_port_bis"] = rek_par1["sq_port_bis"].ToString();
                dtr["sq_baza_bis"] = rek_par1["sq_baza_bis"].ToString();
                dtr["sq_user_bis"] = rek_par1["sq_user_bis"].ToString();
                dtr["sq_pass_bis"] = rek_par1["sq_pass_bis"].ToString();

                dtr["wersja"] = rek_par1["wersja"].ToString();
                dtr["logo"] = rek_par1["logo"].ToString();
                dtr["logo_tmp"] = rek_par1["logo_tmp"].ToString();
                dtr["faksymile"] = rek_par1["faksymile"].ToString();
                dtr["mail_foot"] = rek_par1["mail_foot"].ToString();
                dtr["logo_firma"] = rek_par1["logo_firma"].ToString();

                dtr["line_konto_PLN"] = rek_par1["line_konto_PLN"].ToString();
                dtr["line_swift_PLN"] = rek_par1["line_swift_PLN"].ToString();
                dtr["line_konto_EUR"] = rek_par1["line_konto_EUR"].ToString();
                dtr["line_swift_EUR"] = rek_par1["line_swift_EUR"].ToString();
                dtr["line_konto_USD"] = rek_par1["line_konto_USD"].ToString();
                dtr["line_swift_USD"] = rek_par1["line_swift_USD"].ToString();
                dtr["line_VAT_PLN"] = rek_par1["line_VAT_PLN"].ToString();
                dtr["line_swift_VAT_PLN"] = rek_par1["line_swift_VAT_PLN"].ToString();

                dtr["has_dl"] = rek_par1["has_dl"].ToString();
                dtr["has_days"] = rek_par1["has_days"].ToString();
                dtr["use_PDF"] = rek_par1["use_PDF"].ToString();
                dtr["use_KSeF"] = rek_par1["use_KSeF"].ToString();
                dtr["send_KSeF"] = rek_par1["send_KSeF"].ToString();
                dtr["tryb_ksef_token"] = rek_par1["tryb_ksef_token"].ToString();

                dtr["shadow"] = rek_par1["shadow"].ToString();
                dtr["font"] = rek_par1["font"].ToString();

                dtr["color_1"] = rek_par1["color_1"].ToString();
                dtr["color_1n"] = rek_par1["color_1n"].ToString();
                dtr["color_2"] = rek_par1["color_2"].ToString();
                dtr["color_2n"] = rek_par1["color_2n"].ToString();
                dtr["color_3"] = rek_par1["color_3"].ToString();
                dtr["color_3n"] = rek_par1["color_3n"].ToString();
                dtr["color_4"] = rek_par1["color_4"].ToString();
                dtr["color_4n"] = rek_par1["color_4n"].ToString();
                dtr["color_5"] = rek_par1["color_5"].ToString();
                dtr["color_5n"] = rek_par1["color_5n"].ToString();
                dtr["color_6"] = rek_par1["color_6"].ToString();
                dtr["color_6n"] = rek_par1["color_6n"].ToString();
                dtr["color_7"] = rek_par1["color_7"].ToString();
                dtr["color_7n"] = rek_par1["color_7n"].ToString();
                dtr["color_8"] = rek_par1["color_8"].ToString();
                dtr["color_8n"] = rek_par1["color_8n"].ToString();
                dtr["color_9"] = rek_par1["color_9"].ToString();
                dtr["color_9n"] = rek_par1["color_9n"].ToString();

                dtr["waluta_0"] = rek_par1["waluta_0"].ToString();
                dtr["waluta_1"] = rek_par1["waluta_1"].ToString();
                dtr["waluta_2"] = rek_par1["waluta_2"].ToString();
                dtr["waluta_3"] = rek_par1["waluta_3"].ToString();
                dtr["waluta_4"] = rek_par1["waluta_4"].ToString();
                dtr["waluta_5"] = rek_par1["waluta_5"].ToString();
                dtr["waluta_6"] = rek_par1["waluta_6"].ToString();
                dtr["waluta_7"] = rek_par1["waluta_7"].ToString();
                dtr["waluta_8"] = rek_par1["waluta_8"].ToString();
                dtr["waluta_9"] = rek_par1["waluta_9"].ToString();

                dtr["ows"] = rek_par1["ows"].ToString();
                dtr["help"] = rek_par1["help"].ToString();
                dtr["stopka1"] = rek_par1["stopka1"].ToString();
                dtr["stopka2"] = rek_par1["stopka2"].ToString();

                dtr["blok_SMS"] = rek_par1["blok_SMS"].ToString();
                dtr["tresc_SMS"] = rek_par1["tresc_SMS"].ToString();

                dtr["br_adresat0"] = rek_par1["br_adresat0"].ToString();
                dtr["br_login0"] = rek_par1["br_login0"].ToString();
                dtr["br_pass_main"] = rek_par1["br_pass_main"].ToString();

                dtr["br_adresat1"] = rek_par1["br_adresat1"].ToString();
                dtr["br_adresat2"] = rek_par1["br_adresat2"].ToString();
                dtr["br_adresat3"] = rek_par1["br_adresat3"].ToString();

                dtr["br_nadawca"] = rek_par1["br_nadawca"].ToString();
                dtr["br_smtp"] = rek_par1["br_smtp"].ToString();
                dtr["br_s_port"] = rek_par1["br_s_port"].ToString();
                dtr["br_pop"] = rek_par1["br_pop"].ToString();
                dtr["br_p_port"] = rek_par1["br_p_port"].ToString();
                dtr["br_ssl"] = rek_par1["br_ssl"].ToString();
                dtr["br_password"] = rek_par1["br_password"].ToString();
                dtr["br_blok"] = rek_par1["br_blok"].ToString();

                dtr["post_server"] = rek_par1["post_server"].ToString();
                dtr["post_port"] = rek_par1["post_port"].ToString();
                dtr["post_deliv"] = rek_par1["post_deliv"].ToString();
                dtr["post_SSL"] = rek_par1["post_SSL"].ToString();
                dtr["post_user"] = rek_par1["post_user"].ToString();
                dtr["post_pass"] = rek_par1["post_pass"].ToString();

                dtr["ftp_server"] = rek_par1["ftp_server"].ToString();
                dtr["ftp_user"] = rek_par1["ftp_user"].ToString();
                dtr["ftp_pass"] = rek_par1["ftp_pass"].ToString();
                dtr["ftp_folder"] = rek_par1["ftp_folder"].ToString();
                dtr["ftp_serv_exp"] = rek_par1["ftp_serv_exp"].ToString();
                dtr["ftp_user_exp"] = rek_par1["ftp_user_exp"].ToString();
                dtr["ftp_pass_exp"] = rek_par1["ftp_pass_exp"].ToString();
                dtr["ftp_fol_exp"] = rek_par1["ftp_fol_exp"].ToString();
                dtr["ftp_fol_imp"] = rek_par1["ftp_fol_imp"].ToString();
                dtr["ftp_www_name"] = rek_par1["ftp_www_name"].ToString();
                dtr["ftp_del_dni"] = rek_par1["ftp_del_dni"].ToString();
                dtr["ftp_format"] = rek_par1["ftp_format"].ToString();

                dtr["client_id"] = rek_par1["client_id"].ToString();
                dtr["client_secret"] = rek_par1["client_secret"].ToString();

                dtr["konto_PLN"] = rek_par1["konto_PLN"].ToString();
                dtr["konto_EUR"] = rek_par1["konto_EUR"].ToString();
                dtr["konto_USD"] = rek_par1["konto_USD"].ToString();
                string ss9 = rek_par1["konto_VAT"].ToString();
                dtr["konto_VAT"] = ss9;

                dtr["adresaci_fak"] = rek_par1["adresaci_fak"].ToString();

                dtr["zgoda_A"] = rek_par1["zgoda_A"].ToString();
                dtr["zgoda_B"] = rek_par1["zgoda_B"].ToString();
                dtr["zgoda_C"] = rek_par1["zgoda_C"].ToString();
                dtr["zgoda_Z1"] = rek_par1["zgoda_Z1"].ToString();
                dtr["zgoda_Z2"] = rek_par1["zgoda_Z2"].ToString();
                dtr["info_RODO"] = rek_par1["info_RODO"].ToString();
            }

            msc.Close();
            msc.Dispose();
            return dtr;
        }
  
        /// <summary>
        /// Enter (character 13) moves focus to the password box. The login itself runs when that
        /// box loses focus.
        /// </summary>
        private void tb_login_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.tb_pass.Select();
            }
        }

        /// <summary>
        /// Enter moves focus on to the date picker, which makes tb_pass lose focus and fires
        /// tb_pass_Leave.
        /// </summary>
        private void tb_pass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.dtp_od.Select();
            }
        }

        /// <summary>
        /// Login runs on Leave, so tabbing or clicking away from the password box also attempts it.
        /// On success the controls unlock and the menu matches the role. On failure the login panel
        /// is hidden and lab_user shows the reason set by check_user; the bt_log button then calls
        /// set_ro(true) to bring the panel back.
        /// </summary>
        private void tb_pass_Leave(object sender, EventArgs e)
        {
            state = check_user(tb_login.Text, tb_pass.Text);
            lb_stat.Text = state;
            if (state == "USER" || state == "ADMIN")
            {
                set_ro(false);
                if (state == "USER") user_menu();
                else if (state == "ADMIN") menu_admin();
            }
            else
            {
                pn_login.Visible = false;
                lab_user.Visible = true;
                bt_log.Visible = true;
                menu_close();
            }
        }

        private void opcMenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the staff editor in ADMIN mode and then reloads tab_prac, so logins see added or
        /// changed accounts without a restart.
        /// </summary>
        private void prcMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            form_prc prc = new form_prc(db1, db2, rek_par1, akt_user, "ADMIN");
            prc.ShowDialog();
            prc.Dispose();
            fill_prac();
        }

        /// <summary>
        /// Category editor for kind D. sprawdz_baze seeds one general category of each kind, D and
        /// E, in CV_KAT.
        /// </summary>
        private void kdokMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            form_kat kat = new form_kat("D", db1, db2, rek_par1, akt_user, state);
            kat.ShowDialog();
            kat.Dispose();
        }

        private void keveMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            form_kat kat = new form_kat("E", db1, db2, rek_par1, akt_user, state);
            kat.ShowDialog();
            kat.Dispose();
        }

        /// <summary>
        /// Replaces the window menu with a single close item. Used before login and after a failed
        /// login or a logout.
        /// </summary>
        private void menu_close()
        {
            MainMenu MainMnu = new MainMenu();
            MenuItem EndMenu = new MenuItem("Zamknij program");
            MainMnu.MenuItems.Add(EndMenu);
            EndMenu.Click += new System.EventHandler(bt_end_Click);
            this.Menu = MainMnu;
        }

        /// <summary>
        /// Administrator menu. Each call builds a new MainMenu and assigns it, replacing the
        /// previous one.
        /// </summary>
        private void menu_admin()
        {
            MainMenu MainMnu = new MainMenu();
            MenuItem OpcMenu = new MenuItem("Ustawienia");
            MenuItem PrcMenu = new MenuItem("Pracownicy");
            MenuItem KdokMenu = new MenuItem("Kategorie dokumentów");
            MenuItem KeveMenu = new MenuItem("Kategorie zdarzeń");
            MenuItem EndMenu = new MenuItem("Zamknij");

            MainMnu.MenuItems.Add(OpcMenu);
            MainMnu.MenuItems.Add(PrcMenu);
            MainMnu.MenuItems.Add(KdokMenu);
            MainMnu.MenuItems.Add(KeveMenu);
            MainMnu.MenuItems.Add(EndMenu);

            OpcMenu.Click += new System.EventHandler(opcMenuItem_Click);
            PrcMenu.Click += new System.EventHandler(prcMenuItem_Click);
            KdokMenu.Click += new System.EventHandler(kdokMenuItem_Click);
            KeveMenu.Click += new System.EventHandler(keveMenuItem_Click);
            EndMenu.Click += new System.EventHandler(bt_end_Click);
            this.Menu = MainMnu;
        }
        
        /// <summary>
        /// Asks a user whose stored password is empty to repeat the new one: "HAS_DLG" when it is
        /// shorter than has_dl, "NO" when the question is cancelled, else the repeated text.
        /// </summary>
        private string powtorz_haslo(string pas)
        {
            int dlh = 0;
            try
            {
                dlh = Convert.ToInt32(rek_par1["has_dl"]);
            }
            catch { }
            // Example: with has_dl 6, a four-character password returns HAS_DLG without showing
            // the dialog. A missing or non-numeric has_dl leaves dlh at 0, so any length passes.
            if (pas.Length < dlh) return "HAS_DLG";
            Form fp = new Form { Text = "Powtórz nowe hasło", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(260, 70) };
            TextBox tb = new TextBox { Name = "tb_pass", PasswordChar = '*', Location = new Point(10, 10), Width = 240 };
            Button bt = new Button { Name = "bt_ok", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 38) };
            fp.Controls.Add(tb);
            fp.Controls.Add(bt);
            fp.AcceptButton = bt;
            // Closing the dialog any way other than OK, which Enter also triggers through the
            // accept button, counts as a refusal.
            string chp = fp.ShowDialog() == DialogResult.OK ? tb.Text : "NO";
            fp.Dispose();
            return chp;
        }

        /// <summary>
        /// Returns the new state: ADMIN, USER, or empty on any failure, with the reason left in
        /// lab_user. Matching uses the cached tab_prac, so fill_prac must have run. A failed load
        /// leaves the table empty, and every attempt then ends with the bad-login message.
        /// </summary>
        private string check_user(string log, string pas)
        {
            state = "LOGIN";
            lb_stat.Text = state;
            rt_info.Text = "";
            if (log.Length == 0 || pas.Length == 0)
            {
                MessageBox.Show("Ani login, ani hasło nie mogą być puste...", "Nic z tego...");
                return "";
            }
            if (tryb_check)
            {
                MessageBox.Show("Przed sprawdzeniem");
            }
            // Stored passwords are compared as ciphertext. The typed password is encrypted with
            // the same fixed key used when accounts are seeded, so a match needs Encrypt to return
            // the same text for the same input. spen is the stored form of an empty password,
            // which marks a password not yet set.
            string pan = test_bazy.Encrypt(pas, true, "1234");
            string spen = test_bazy.Encrypt("", true, "1234");
            DataRow da = null;
            // Single quotes are doubled because the filter is a DataTable.Select expression with
            // quoted literals.
            string log_f = log.Trim().Replace("'", "''");
            DataRow[] dark = tab_prac.Select("login='" + log_f + "' AND haslo='" + pan.Trim().Replace("'", "''") + "'");
            if (dark.Length > 0)
            {
                da = dark[0];
            }
            else
            {
                // A second lookup by login alone separates unknown logins from wrong passwords and
                // from accounts whose password is still unset.
                dark = tab_prac.Select("login='" + log_f + "'");
                if (dark.Length == 0)
                {
                    lab_user.Text = "Błędne dane logowania!...";
                    return "";
                }
                da = dark[0];
                string ss6 = da["haslo"].ToString();
                // First login with an unset password. The typed text becomes the new password once
                // it is repeated identically and meets the minimum length. It is written to CV_PRA
                // by id with parameters, and the cached row is updated so the rest of this method
                // sees the new value.
                if (ss6 == spen)
                {
                    string chp = powtorz_haslo(pas);
                    if (chp == "NO")
                    {
                        lab_user.Text = "Hasło musi być powtórzone...";
                        return "";
                    }
                    else if (chp == "HAS_DLG")
                    {
                        lab_user.Text = "Zbyt krótkie hasło...";
                        return "";
                    }
                    else if (chp != pas)
                    {
                        lab_user.Text = "Błędnie powtórzone hasło...";
                        return "";
                    }
                    int il_ch = 0;
                    il_ch = Convert.ToInt32(da["cv_pra_id"]);
                    MySqlConnection mc = new MySqlConnection(cs);
                    MySqlCommand cm = new MySqlCommand("UPDATE CV_PRA SET haslo=@haslo WHERE cv_pra_id=@id", mc);
                    cm.Parameters.AddWithValue("@haslo", pan);
                    cm.Parameters.AddWithValue("@id", il_ch);
                    try
                    {
                        mc.Open();
                        cm.ExecuteNonQuery();
                    }
                    catch
                    {
                        lab_user.Text = "Nie udało się zapisać hasła...";
                        return "";
                    }
                    finally
                    {
                        mc.Close();
                    }
                    da["haslo"] = pan;
                }
                else if (pan != ss6)
                {
                    // Reached when the login exists but its stored password differs from the typed
                    // one.
                    lab_user.Text = "Błędne hasło...";
                    return "";
                }
            }

            akt_user = new CV_user();
            // Administrators get both data flags and skip the per-user parameter load, the
            // temporary folder and the date checks that ordinary users go through below.
            if (da["admin"].ToString() == "T")
            {
                akt_user.id = Convert.ToInt32(da["cv_pra_id"]);
                akt_user.kod = Convert.ToInt32(da["kod"]);
                akt_user.imie = da["imie"].ToString();
                akt_user.nazwisko = da["nazwisko"].ToString();
                akt_user.admin = "T";
                akt_user.dane_inp = "T";
                akt_user.dane_out = "T";
                string lp = da["haslo"].ToString();
                try
                {
                    lp = test_bazy.Decrypt(lp, true, "1234");
                }
                catch
                {
                }
                akt_user.haslo = lp;
                akt_user.login = da["login"].ToString();
                // Ticks / 10000 turns 100-nanosecond ticks into milliseconds. The value identifies
                // this session's CV_PRA_LOG row, and zapisz_wejscie may hand back an earlier value
                // instead.
                akt_user.ticks = DateTime.Now.Ticks / 10000;
                lab_user.Text = akt_user.imie + " " + akt_user.nazwisko;
                lab_user.Text += " (Administrator)";
                int kd = akt_user.kod;
                akt_user.ticks = zapisz_wejscie(akt_user.id, kd, akt_user.ticks);
                rt_info.Text = "Działasz w trybie Administratora";
                return "ADMIN";
            }
            if (tryb_check) MessageBox.Show("Pobierz dane USER-a");
            akt_user.id = Convert.ToInt32(da["cv_pra_id"]);
            akt_user.kod = Convert.ToInt32(da["kod"]);
            akt_user.imie = da["imie"].ToString().Trim();
            akt_user.nazwisko = da["nazwisko"].ToString().Trim();
            rt_info.Text = da["user_info"].ToString().Trim();
            akt_user.admin = "N";
            akt_user.dane_inp = da["dane_inp"].ToString().Trim();
            akt_user.dane_out = da["dane_out"].ToString().Trim();
            akt_user.email = da["email"].ToString().Trim();
            akt_user.komorka = da["komorka"].ToString().Trim();
            string sp = da["haslo"].ToString();
            try
            {
                sp = test_bazy.Decrypt(sp, true, "1234");
            }
            catch
            {
            }
            akt_user.haslo = sp;
            akt_user.login = da["login"].ToString();
            string s = da["ksef_token"].ToString().Trim();
            try
            {
                s = test_bazy.Decrypt(s, true, "1234");
            }
            catch
            {
            }

            // Per-user parameters replace rek_par1 only after test_bazy.check_rkp has processed
            // them.
            akt_user.ticks = DateTime.Now.Ticks / 10000;
            DataRow dr1 = get_par_prc(cs, akt_user.kod);
            rek_par1 = test_bazy.check_rkp(dr1);
            bool cot = true;
            // An empty temporary-folder setting falls back to c:\temp_cv. If the configured folder
            // cannot be created, the user is told and the same fallback is created, with a second
            // failure ignored.
            temp_pth = rek_par1["temp_pth"].ToString().Trim();
            if (temp_pth.Length == 0)
            {
                rek_par1["temp_pth"] = "c:\\temp_cv";
                temp_pth = rek_par1["temp_pth"].ToString();
            }
            if (!Directory.Exists(temp_pth))
            {
                try
                {
                    Directory.CreateDirectory(temp_pth);
                }
                catch
                {
                    cot = false;
                }
            }
            if (!cot)
            {
                MessageBox.Show("Nie udało się utworzyć foldera: " + temp_pth + ", spróbuj utworzyć go ręcznie lub zmień ustawienia folderu tymczasowego...", "Problem uprawnień?");
                rek_par1["temp_pth"] = "c:\\temp_cv";
                temp_pth = rek_par1["temp_pth"].ToString();
                if (!Directory.Exists(temp_pth))
                {
                    try
                    {
                        Directory.CreateDirectory(temp_pth);
                    }
                    catch
                    {
                    }
                }
                
            }
            if (tryb_check)
            {
                MessageBox.Show("Sprawdź datę bieżącą");
            }
            // Compares the local date with the date from cv_proc.GetNistTime3. If that call
            // throws, the local time is used and the check passes. A different date shows both
            // dates and calls Close.
            DateTime val = DateTime.Now;
            DateTime sys;
            try
            {
                sys = cv_proc.GetNistTime3();
            }
            catch
            {
                sys = val;
            }

            if (val.Date != sys.Date)
            {
                MessageBox.Show("Dziś jest: " + sys.ToShortDateString() +
                    " a w Twoim komputerze jest: " + val.ToShortDateString() + Environment.NewLine +
                    "błędna data może spowodować błędy - popraw i uruchom ponownie...",
                    "Błędna data systemowa !!!");
                Close();
            }

            if (tryb_check)
            {
                MessageBox.Show("Zapisz wejście");
            }
            // Writes the entry log row and keeps the ticks returned, which are an earlier value
            // when the same code logged in less than five seconds ago.
            akt_user.ticks = zapisz_wejscie(akt_user.id, akt_user.kod, akt_user.ticks);
            lab_user.Text = akt_user.imie + " " + akt_user.nazwisko;
            lab_user.Text += " (";
            if (akt_user.dane_inp == "T") lab_user.Text += "dane in, ";
            if (akt_user.dane_out == "T") lab_user.Text += "dane_out, ";
            lab_user.Text += ")";
            if (tryb_check)
            {
                MessageBox.Show("Sprawdź zadania");
            }
            // Rebuilds cs from the decrypted settings, adding Port only when one is set, and
            // recreates sc from it. Later queries use this string instead of the one from
            // cv_proc.GetConnectionString.
            cs = "Server = '" + msq_name + "'; Database = '" + msq_baza + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass +"';";
            if (msq_port.Length > 0)
            {
                cs = "Server = '" + msq_name + "'; Port = " + msq_port + "; Database = '" + msq_baza + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
            }
            sc = new MySqlConnection(cs);
            if (tryb_check)
            {
                MessageBox.Show("Sprawdź fiskalną");
            }
            if (tryb_check)
            {
                MessageBox.Show("Sprawdź magazyny i serwisy");
            }
            if (tryb_check)
            {
                MessageBox.Show("Koniec sprawdzań USER-a");
            }
            return "USER";
        }
 
        /// <summary>
        /// Logout: stamps time_out on the current session row, locks the form, restores the
        /// close-only menu and clears the credentials, so the next Leave of the password box starts
        /// a fresh login.
        /// </summary>
        private void bt_log_Click(object sender, EventArgs e)
        {
            zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
            set_ro(true);
            menu_close();
            tb_login.Text = "";
            tb_pass.Text = "";
            state = "START";
            lb_stat.Text = state;
        }

        /// <summary>
        /// Menu for ordinary users. The end-of-work items lead to Close, which runs FormClosing and
        /// stamps the session exit.
        /// </summary>
        private void user_menu()
        {
            MenuItem FileMenu = new MenuItem("Programy pomocnicze");
            MenuItem OptMenu = new MenuItem("Opcje dodatkowe");
            MenuItem EndMenu = new MenuItem("Koniec pracy");
            MenuItem CRM_Menu = new MenuItem("CRD - centralny rejestr dokumentów");
            MenuItem FileEndMenu = new MenuItem("Koniec pracy - zamknij program");
            MenuItem FileOutMenu = new MenuItem("Koniec pracy - wyłącz komputer");
            MenuItem optOptMenu = new MenuItem("Ustawienia użytkownika");
            MenuItem optPrcMenu = new MenuItem("Pracownicy");
            MenuItem optKdokMenu = new MenuItem("Kategorie dokumentów");
            MenuItem optKeveMenu = new MenuItem("Kategorie zdarzeń");
            MenuItem optTb_kur = new MenuItem("Tabela kursów");
            MenuItem helpInfoMenu = new MenuItem("Informacje o programie");
            MenuItem helpAuthorMenu = new MenuItem("Strona Obvavan");
            MenuItem helpHelpMenu = new MenuItem("Pomoc");

            MainMenu MainMnu = new MainMenu();
            MainMnu.MenuItems.Add(FileMenu);
            MainMnu.MenuItems.Add(OptMenu);
            MainMnu.MenuItems.Add(EndMenu);

            FileMenu.MenuItems.Add(FileEndMenu);
            FileMenu.MenuItems.Add(FileOutMenu);

            OptMenu.MenuItems.Add(optOptMenu);
            OptMenu.MenuItems.Add(optPrcMenu);
            OptMenu.MenuItems.Add(optKdokMenu);
            OptMenu.MenuItems.Add(optKeveMenu);
            OptMenu.MenuItems.Add(optTb_kur);
            OptMenu.MenuItems.Add("-");
            OptMenu.MenuItems.Add(helpInfoMenu);
            OptMenu.MenuItems.Add(helpAuthorMenu);
            OptMenu.MenuItems.Add(helpHelpMenu);

            EndMenu.Click += new System.EventHandler(endMenuItem_Click);
            FileEndMenu.Click += new System.EventHandler(endMenuItem_Click);
            FileOutMenu.Click += new System.EventHandler(outMenuItem_Click);
            optOptMenu.Click += new System.EventHandler(opc_MenuItem_Click);
            CRM_Menu.Click += new System.EventHandler(CRD_MenuItem_Click);
            optPrcMenu.Click += new System.EventHandler(PRC_MenuItem_Click);
            optKdokMenu.Click += new System.EventHandler(kdokMenuItem_Click);
            optKeveMenu.Click += new System.EventHandler(keveMenuItem_Click);
            optTb_kur.Click += new System.EventHandler(TBK_MenuItem_Click);
            helpInfoMenu.Click += new System.EventHandler(info_MenuItem_Click);
            helpAuthorMenu.Click += new System.EventHandler(WWW_MenuItem_Click);
            helpHelpMenu.Click += new System.EventHandler(help_MenuItem_Click);
            this.Menu = MainMnu;
        }

        private void PRC_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void opc_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the exchange-rate table non-modally in mode M. sprawdz_baze opens the same form
        /// modally in mode A when the rates look stale.
        /// </summary>
        private void TBK_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
            tab_kur tbk = new tab_kur(cs, "M");
            tbk.Show();
        }

        private void endMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the Windows shutdown command with /s and a zero-second delay, without a window and
        /// without asking for confirmation.
        /// </summary>
        private void outMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("shutdown", "/s /t 0")
            {
                CreateNoWindow = true,
                UseShellExecute = false
            });
        }

        private void chatMenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void info_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// After cv_proc.check_internet confirms access, opens a separate non-modal window with a
        /// WebBrowser pointed at a fixed page. Escape in either the browser or the window disposes
        /// it.
        /// </summary>
        private void WWW_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (!cv_proc.check_internet())
            {
                MessageBox.Show("Brak dostępu do internetu...", "Spróbuj innym razem...");
                return;
            }
            Form fdh = new Form()
            {
                Width = 1200,
                Height = 600,
                AutoScroll = true,
                HorizontalScroll = { Enabled = true },
                KeyPreview = true
            };
            fdh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frm_web_KeyPress);
            WebBrowser cb1 = new WebBrowser();
            string s6 = "http://vendor.example/index.php";
            fdh.Text = "Strona OBVAVAN";
            cb1.Navigate(s6);
            cb1.Dock = DockStyle.Fill;
            cb1.Width = 1200;
            cb1.Height = 600;
            cb1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cb1.PreviewKeyDown += new PreviewKeyDownEventHandler(wb1_PreviewKeyDown);
            fdh.Controls.Add(cb1);
            fdh.Show();
            cb1.Focus();
        }

        /// <summary>
        /// Shows the help text from rek_par1 inside a minimal HTML page. The text is inserted as
        /// HTML, so any tags in it are rendered rather than shown.
        /// </summary>
        private void help_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Form fdh = new Form()
            {
                Width = 1024,
                Height = 600,
                AutoScroll = true,
                HorizontalScroll = { Enabled = true },
                KeyPreview = true
            };
            fdh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frm_web_KeyPress);
            WebBrowser cb1 = new WebBrowser();
            string s6 = rek_par1["help"].ToString();
            string s7 = "<html><body><p>" + s6 + "</p></body></html>";
            fdh.Text = "Help";
            cb1.DocumentText = s7;
            cb1.Dock = DockStyle.Fill;
            cb1.Width = 1024;
            cb1.Height = 600;
            cb1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cb1.PreviewKeyDown += new PreviewKeyDownEventHandler(wb1_PreviewKeyDown);
            fdh.Controls.Add(cb1);
            fdh.Show();
            cb1.Focus();
        }

        /// <summary>
        /// Disposes whichever form is active when Escape reaches the browser control. This handler
        /// covers keys the browser sees, while frm_web_KeyPress covers keys the window itself
        /// previews.
        /// </summary>
        private void wb1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Form ile = Form.ActiveForm;
            if (e.KeyCode == Keys.Escape)
            {
                ile.Dispose();
            }
        }

        /// <summary>
        /// Character 27 is Escape. The active form is disposed, which is the help or web window
        /// while it has focus.
        /// </summary>
        private void frm_web_KeyPress(object sender, KeyPressEventArgs e)
        {
            Form ile = Form.ActiveForm;
            if (e.KeyChar == 27)
            {
                ile.Dispose();
            }
        }
        private void CRD_MenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Switches between the locked state, with the login panel shown and the working controls
        /// disabled and hidden, and the working state. Each locked call adds a new empty MenuStrip
        /// and makes it the MainMenuStrip.
        /// </summary>
        private void set_ro(bool ro)
        {
            if (ro)
            {
                MenuStrip adh = new MenuStrip();
                try
                {
                    this.Controls.Remove(adh);
                }
                catch
                {
                }
                this.MainMenuStrip = adh;
                this.Controls.Add(adh);
                adh.Visible = true;
                bt_log.Visible = false;
                lab_user.Visible = false;
                pn_login.Visible = true;
                // Focus goes to the login box so the user can type at once.
                tb_login.Select();
            }
            else
            {
                pn_login.Visible = false;
                bt_log.Visible = true;
                lab_user.Visible = true;
            }
            bt_prac.Enabled = !ro;
            bt_ktr.Enabled = !ro;
            bt_new.Enabled = !ro;
            dtp_od.Enabled = !ro;
            dtp_do.Enabled = !ro;
            lb_do.Enabled = !ro;
            lb_ref.Enabled = !ro;
            lb_clear.Enabled = !ro;
            tbc_main.Visible = !ro;
            panel1.Visible = !ro;
        }

        /// <summary>
        /// Offered when the server or database checks fail. It holds only Settings and Close, and
        /// state becomes SET, marking that no login is offered.
        /// </summary>
        private void short_menu()
        {
            ToolStripMenuItem ust_menu = new ToolStripMenuItem("Ustawienia");
            ToolStripMenuItem end_menu = new ToolStripMenuItem("Zamknij");
            MenuStrip aph = new MenuStrip();

            try
            {
                this.Controls.Remove(aph);
            }
            catch
            {
            }
            this.MainMenuStrip = aph;
            aph.Items.Add(ust_menu);
            aph.Items.Add(end_menu);
            ust_menu.Click += new System.EventHandler(ustMenuItem_Click);
            end_menu.Click += new System.EventHandler(this.bt_end_Click);
            this.Controls.Add(aph);
            aph.Visible = true;
            state = "SET";
        }

        /// <summary>
        /// The settings dialog edits tab_par and the XML file. A Tag of 1 closes the program so the
        /// new settings are read at the next start.
        /// </summary>
        private void ustMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            f_server ust = new f_server(tab_par, plk_par, cs, state);
            ust.ShowDialog();
            if (ust.Tag.ToString() == "1") Close();
            ust.Dispose();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs only in state START. Both servers are probed first, and each probe may create a
        /// missing database; then both databases are verified. Only when all four checks pass are
        /// the site parameters loaded, the temporary folder ensured and the staff read, after which
        /// the login panel appears and state becomes LOGIN. Any failure leaves the short settings
        /// menu. Returns whether login is possible.
        /// </summary>
        private bool after_start(bool always)
        {
            bool czy_php = false;
            try
            {
                // Closes the shared connection before the probes; is_serwer also disposes it.
                sc.Close();
            }
            catch
            {
            }
            if (state == "START")
            {
                // Both probes run before either database check, so a failure on each server is
                // reported separately.
                bool ck_serw1 = is_serwer(1);
                bool ck_serw2 = is_serwer(2);
                Thread.Sleep(100);
                if (ck_serw1 && ck_serw2)
                {
                    bool check1 = sprawdz_baze(always, 1);
                    Thread.Sleep(100);
                    bool check2 = sprawdz_baze(always, 2);
                    if (check1 && check2)
                    {
                        // Site parameters are loaded through get_par and passed through check_rkp.
                        // This replaces the settings-file row, so any column that exists only
                        // there must also exist in the returned row.
                        DataRow kpa = get_par(cs);
                        rek_par1 = test_bazy.check_rkp(kpa);
                        bool cont = true;
                        temp_pth = rek_par1["temp_pth"].ToString().Trim();
                        if (temp_pth.Length == 0)
                        {
                            rek_par1["temp_pth"] = "c:\\temp_cv";
                            temp_pth = "c:\\temp_cv";
                        }
                        if (!Directory.Exists(temp_pth))
                        {
                            try
                            {
                                Directory.CreateDirectory(temp_pth);
                            }
                            catch
                            {
                                cont = false;
                            }
                        }
                        if (!cont)
                        {
                            MessageBox.Show("Nie udało się utworzyć foldera: (" + temp_pth + "), spróbuj utworzyć go ręcznie lub zmień ustawienia folderu tymczasowego...", "Problem uprawnień?");
                            rek_par1["temp_pth"] = "c:\\temp_cv";
                            temp_pth = "c:\\temp_cv";
                            if (!Directory.Exists(temp_pth))
                            {
                                try
                                {
                                    Directory.CreateDirectory(temp_pth);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Loads the staff list that check_user matches logins against.
                        fill_prac();
                        czy_php = true;
                    }
                    else
                    {
                        MessageBox.Show("Baza główna: " + msq_baza + " " + (check1 ? "OK" : "error") + Environment.NewLine +
                            "Baza pomocnicza: " + msq_baza_bis + " " + (check2 ? "OK" : "error"));
                        czy_php = false;
                    }
                    if (czy_php)
                    {
                        if (tryb_check)
                        {
                            MessageBox.Show("Po FILL");
                        }
                        pn_login.Visible = true;
                        // When a marker file named demo_ssz. exists on drive C or D, both login
                        // boxes are prefilled with s.
                        if (File.Exists("c:\\demo_ssz.") || File.Exists("d:\\demo_ssz."))
                        {
                            tb_login.Text = "s";
                            tb_pass.Text = "s";
                        }
                        state = "LOGIN";
                    }
                }
                if (!czy_php) short_menu();
            }
            return czy_php;
        }

        /// <summary>
        /// Probes server 1 or 2 and returns whether its database can be opened; any other number
        /// returns true without probing. When the database itself cannot be opened, it connects to
        /// the server's mysql database with the same credentials, creates the database with utf8 if
        /// it is missing, and retries. The shared sc is closed and disposed first, so callers
        /// cannot rely on it afterwards.
        /// </summary>
        private bool is_serwer(int nr_bazy)
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                sc.Close();
            }
            catch
            {
            }
            try
            {
                sc.Dispose();
            }
            catch
            {
            }
            string css = "";
            if (nr_bazy == 1) css = cv_proc.GetConnectionString(db1);
            else if (nr_bazy == 2) css = cv_proc.GetConnectionString(db2);
            else return true;

            bool czy_serw = false;
            MySqlConnection msc = new MySqlConnection(css);
            if (cv_proc.SafeOpen(msc))
            {
                czy_serw = true;
            }
            else
            {
                dane_bazy db3 = new dane_bazy();
                if (nr_bazy == 1)
                {
                    db3.Server = msq_name;
                    db3.Port = msq_port;
                    db3.Database = "mysql";
                    db3.User = msq_user;
                    db3.Password = msq_pass;
                }
                else
                {
                    db3.Server = msq_name_bis;
                    db3.Port = msq_port_bis;
                    db3.Database = "mysql";
                    db3.User = msq_user_bis;
                    db3.Password = msq_pass_bis;
                }
                
                css = cv_proc.GetConnectionString(db3);
                msc = null;
                msc = new MySqlConnection(css);
                if (cv_proc.SafeOpen(msc))
                {
                    // IF NOT EXISTS leaves an existing database untouched. An error is reported as
                    // a possible lack of rights for the named user, and the database is opened
                    // again either way.
                    string cs1 = "CREATE DATABASE IF NOT EXISTS " + (nr_bazy == 1 ? msq_baza : msq_baza_bis) + " " +
                    "CHARACTER SET utf8 COLLATE utf8_general_ci";
                    MySqlCommand mycmd = new MySqlCommand(cs1, msc);
                    try
                    {
                        mycmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        string s1 = "Baza nr: " + nr_bazy.ToString() + " > " + (nr_bazy == 1 ? msq_baza : msq_baza_bis);
                        string s2 = "User bazy nr: " + nr_bazy.ToString()+" > " + (nr_bazy == 1 ? msq_user : msq_user_bis);
                        MessageBox.Show("Nie mogę utworzyć bazy: " + s1, "Brak uprawnień dla: " + s2 + "?");
                    }
                    if (nr_bazy == 1) css = cv_proc.GetConnectionString(db1);
                    else css = cv_proc.GetConnectionString(db2);
                    msc.Close();
                    msc = null;
                    msc = new MySqlConnection(css);
                    czy_serw = cv_proc.SafeOpen(msc);
                }
            }
            try
            {
                msc.Close();
            }
            catch
            {
            }
            try
            {
                msc.Dispose();
            }
            catch
            {
            }
            msc = null;
            // The failure message lists the server, database, optional port and user, so they can
            // be corrected through Settings.
            if (!czy_serw)
            {
                string msg1 = "";
                string msg2 = "";
                string s1 = (nr_bazy == 1 ? msq_baza : msq_baza_bis);
                string s2 = (nr_bazy == 1 ? msq_name : msq_name_bis);
                string s3 = (nr_bazy == 1 ? msq_port : msq_port_bis);
                string s5 = (nr_bazy == 1 ? msq_user : msq_user_bis);
                msg1 = "Adres serwera: [" + s2 + "]" + Environment.NewLine;
                msg1 += "Nazwa bazy: [" + s1 + "]" + Environment.NewLine;
                msg1 += (s3.Length > 0 ? "Port: [" + s3 + "]" + Environment.NewLine : "");
                msg1 += "Użytkownik: [" + s5 + "]" + Environment.NewLine;
                msg1 += Environment.NewLine + "Nie mogę się połączyć z bazą nr: " + nr_bazy.ToString() + Environment.NewLine + Environment.NewLine;
                msg1 += "Skorzystaj z opcji 'Ustawienia'...";
                msg2 = "Sprawdź parametry serwera w opcji 'ustawienia'... (baza: " + nr_bazy.ToString() + ")";
                MessageBox.Show(msg1, msg2);
            }
            return czy_serw;
        }

        /// <summary>
        /// Verifies one database and builds it where needed. For base 1 it sets server options,
        /// compares the stored version with prog_wer to decide whether existing tables are
        /// re-checked, creates missing tables, checks indexes, records the version, and seeds
        /// staff, companies, suppliers, exchange rates and categories. Base 2 only gets its tables
        /// checked or created and its indexes checked. Returns false as soon as a step clears cnt.
        /// </summary>
        private bool sprawdz_baze(bool always_check, int nr_bazy)
        {
            string[,] pne = test_bazy.lista_parametrow();
            lab_user.Text = "Weryfikacja bazy " + (nr_bazy == 1 ? "głównej" : "pomocniczej") + "...";
            lab_user.Visible = true;
            lab_user.Refresh();
            pn_login.Visible = false;
            MySqlConnection mysqlc = null;

            string sql = "";
            MySqlCommand mycmd;
            DateTime dat = DateTime.Now;
            bool cnt = true;
            List<string> tabn;

            mysqlc = null;
            if (nr_bazy == 1)
            {
                mysqlc = new MySqlConnection(cs);
                try
                {
                    mysqlc.Open();
                }
                catch
                {
                }
                if (mysqlc.State == ConnectionState.Open)
                {
                    if (mysqlc.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        // 16777216 bytes is 16 × 1024 × 1024, a 16 MiB packet limit. Global
                        // settings need server rights, so failures here are ignored.
                        sql = "SET GLOBAL max_allowed_packet=16777216";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                        sql = "SET GLOBAL slave_max_allowed_packet=16777216";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                        // Clears the strict modes for this session only, leaving just
                        // NO_ENGINE_SUBSTITUTION.
                        sql = "set session sql_mode = 'NO_ENGINE_SUBSTITUTION'";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    // tb_baz lists the tables that exist. A failure marks the check as failed and
                    // skips the table loop below.
                    tabn = new List<string>();
                    try
                    {
                        tabn = test_bazy.tb_baz(cs);
                    }
                    catch
                    {
                        cnt = false;
                    }

                    // wer holds the version recorded in CV_VER row 1, or stays empty when that
                    // table is missing or unreadable.
                    string wer = "";
                    bool ck_ver = false;
                    for (int ch = 0; ch < tabn.Count; ch++)
                    {
                        if (tabn[ch].ToString().ToUpper() == "CV_VER") ck_ver = true;
                    }
                    if (ck_ver)
                    {
                        object os15 = null;
                        if (mysqlc.State == ConnectionState.Open)
                        {
                            // The version read here decides only whether existing tables are
                            // re-checked below. The version bookkeeping further down reads it
                            // again.
                            sql = "SELECT wersja FROM CV_VER WHERE cv_ver_id=1";
                            mycmd = new MySqlCommand(sql, mysqlc);
                            try
                            {
                                os15 = mycmd.ExecuteScalar();
                                if (os15 != null) wer = os15.ToString().Trim();
                                else wer = "";
                            }
                            catch
                            {
                            }
                        }
                    }
                    bool check_t = true;
                    if (cnt)
                    {
                        List<string> tabn2 = test_bazy.tabele(1, cs);
                        int rj = 0;
                        for (int i = 0; i < tabn2.Count; i++)
                        {
                            string im = tabn2[i].ToUpper();
                            bool is_tab = false;
                            for (int j = 0; j < tabn.Count; j++)
                            {
                                if (tabn[j].ToString().ToUpper() == im.ToUpper())
                                {
                                    is_tab = true;
                                }
                            }
                            if (is_tab)
                            {
                                // Existing tables are re-checked when the stored version sorts
                                // before prog_wer, has a different length, or equals it while
                                // always_check is set. Example: stored 1.00a04 against 1.00a05
                                // sorts lower, so every table goes through check_tab. Any negative
                                // result clears check_t, which later blocks the version update.
                                if (string.Compare(wer, prog_wer) < 0 ||
                                    wer.Length != prog_wer.Length || (wer == prog_wer && always_check))
                                {
                                    // The progress text is the first three letters of the table
                                    // name plus a running count, for example CV_1 and CV_2 for
                                    // names starting with CV_.
                                    lab_user.Text = (im.Substring(0, 3) + (++rj).ToString()).PadRight(100);
                                    lab_user.Refresh();
                                    int ret2 = test_bazy.check_tab(cs, im, lab_user);
                                    if (ret2 < 0)
                                    {
                                        check_t = false;
                                    }
                                }
                            }
                            else
                            {
                                lab_user.Text = (im.Substring(0, 3) + (++rj).ToString()).PadRight(100);
                                lab_user.Refresh();
                                // Tables that do not exist yet are created by test_bazy.make_tab.
                                test_bazy.make_tab(cs, im);
                            }
                        }
                    }
                    lab_user.Text = "c z e k a j...".PadRight(100);
                    lab_user.Refresh();
                    try
                    {
                        test_bazy.test_ind(db1, nr_bazy);
                    }
                    catch
                    {
                    }
                    lab_user.Text = "c z e k a j...(1)".PadRight(100);
                    lab_user.Refresh();
                    // CV_VER holds the recorded schema version. An empty table gets the current
                    // version. Otherwise row 1 is read, and when it is older and all table checks
                    // passed, every row is updated and wersja.txt next to the executable is
                    // rewritten with the version and the time.
                    int il = 0;
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych... (1)");
                        cnt = false;
                    }
                    else
                    {
                        sql = "SELECT COUNT(*) FROM CV_VER";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message);
                        }
                        if (il == 0)
                        {
                            if (mysqlc.State != ConnectionState.Open)
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych...(2)");
                                cnt = false;
                            }
                            else
                            {
                                // time_rej is written with DateTime.ToString, which uses the
                                // yyyy-MM-dd short date set in the constructor.
                                sql = "INSERT INTO CV_VER (wersja, time_rej) VALUES ('" + prog_wer.Trim() + "', '" + DateTime.Now.ToString() + "')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                try
                                {
                                    il = mycmd.ExecuteNonQuery();
                                }
                                catch (Exception exe)
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(2) " + exe.Message);
                                    cnt = false;
                                }
                            }
                        }
                        else
                        {
                            object os14 = null;
                            object os15 = null;
                            if (!cv_proc.SafeOpen(mysqlc))
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych... (3)");
                                cnt = false;
                            }
                            else
                            {
                                sql = "SELECT wersja FROM CV_VER WHERE cv_ver_id=1";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                try
                                {
                                    os14 = mycmd.ExecuteScalar().ToString();
                                }
                                catch (Exception exf)
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(3) " + Environment.NewLine + exf.Message);
                                    cnt = false;
                                    mysqlc.Close();
                                    return false;
                                }
                            }
                            wer = "";
                            try
                            {
                                wer = os14.ToString();
                            }
                            catch
                            {
                            }
                            if (!cv_proc.SafeOpen(mysqlc))
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych... (4)");
                                cnt = false;
                            }
                            else
                            {
                                sql = "SELECT time_rej FROM CV_VER WHERE cv_ver_id=1";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                try
                                {
                                    os15 = mycmd.ExecuteScalar().ToString();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(4)");
                                    cnt = false;
                                }
                            }
                            dat = DateTime.MinValue;
                            try
                            {
                                dat = Convert.ToDateTime(os15);
                            }
                            catch
                            {
                            }
                            bool wupd = false;
                            DateTime upt = DateTime.Now;
                            // Only an older stored version is updated; an equal or newer one is
                            // left as it is. If a table check failed, the update is withheld and
                            // the user is asked to restart.
                            if (wer.CompareTo(prog_wer) <= 0)
                            {
                                if (wer.CompareTo(prog_wer) < 0)
                                {
                                    if (mysqlc.State != ConnectionState.Open)
                                    {
                                        MessageBox.Show("Problem z dostępem do bazy danych...(5)");
                                        cnt = false;
                                    }
                                    else
                                    {
                                        if (check_t)
                                        {
                                            sql = "UPDATE CV_VER SET wersja='" + prog_wer.Trim() + "', time_rej='" + upt.ToString() + "'";
                                            mycmd = new MySqlCommand(sql, mysqlc);
                                            try
                                            {
                                                mycmd.ExecuteNonQuery();
                                            }
                                            catch
                                            {
                                                cnt = false;
                                            }
                                            wupd = true;
                                        }
                                        else
                                        {
                                            cnt = false;
                                        }
                                        if (!cnt)
                                        {
                                            MessageBox.Show("Problem z aktualizacją numeru wersji, uruchom program ponownie...(4)");
                                        }
                                    }
                                }
                            }
                            mycmd.Dispose();
                            if (wupd)
                            {
                                string txt1 = prog_wer + Environment.NewLine + upt.ToString();
                                string pth1 = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "wersja.txt");
                                try
                                {
                                    File.WriteAllText(pth1, txt1);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // Stops here, before the staff table is seeded, when any version step failed.
                    if (!cnt || close_now)
                    {
                        mysqlc.Close();
                        mysqlc.Dispose();
                        return false;
                    }
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        // Seeds CV_PRA. An empty table gets two accounts: an administrator with
                        // code 0 and an ordinary user with code 1. A non-empty table gets a code-0
                        // administrator only when none exists. Seeded passwords are encrypted with
                        // the key check_user compares against, so these accounts can log in at
                        // once.
                        sql = "SELECT COUNT(*) FROM CV_PRA";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch
                        {
                        }
                        if (il == 0)
                        {
                            string[,] dat1 = new string[,] {
                                {"0", "Koziołek", "Matołek", "K", "ADMIN", test_bazy.Encrypt("admin", true, "1234"), "T" }
                                , { "1", "Czerwony", "Kapturek", "P", "0000", test_bazy.Encrypt("0000", true, "1234"), "N" } };
                            // Each seed row has seven values, so Length / 7 is the row count: 14
                            // elements give 2 rows.
                            for (int z = 0; z < dat1.Length / 7; z++)
                            {
                                if (mysqlc.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    cnt = false;
                                    break;
                                }
                                sql = "INSERT INTO CV_PRA (kod, imie, nazwisko, status, login, haslo, admin, ";
                                sql += "time_rej, time_upd, picture) ";
                                sql += "VALUES (" + dat1[z, 0] + ", '" + dat1[z, 1] + "', '" + dat1[z, 2] + "', '" + dat1[z, 3] + "', '" + dat1[z, 4] + "', ";
                                sql += "'" + dat1[z, 5] + "', '" + dat1[z, 6] + "', ";
                                sql += "'" + dat.ToString() + "', '" + dat.ToString() + "', '')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                try
                                {
                                    il = mycmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli pracowników...");
                                    cnt = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            sql = "SELECT COUNT(*) FROM CV_PRA WHERE kod=0";
                            mycmd = new MySqlCommand(sql, mysqlc);
                            il = -1;
                            try
                            {
                                il = Convert.ToInt32(mycmd.ExecuteScalar());
                            }
                            catch
                            {
                            }
                            if (il == 0)
                            {
                                string[,] dat1 = new string[,] {
                                { "0", "Kaczor", "Donald", "K", "ADMIN", test_bazy.Encrypt("admin", true, "1234"), "T" } };
                                int z = 0;
                                sql = "INSERT INTO CV_PRA (kod, imie, nazwisko, status, login, haslo, admin, ";
                                sql += "time_rej, time_upd, picture) VALUES (" + dat1[z, 0] + ", '" + dat1[z, 1] + "', '" + dat1[z, 2] +
                                "', '" + dat1[z, 3] + "', '" + dat1[z, 4] + "', '" + dat1[z, 5] +
                                "', '" + dat1[z, 6] + "', ";
                                sql += "'" + dat.ToString() + "', '" + dat.ToString() + "', '')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                il = mycmd.ExecuteNonQuery();

                            }
                            // Keeps only the row with the lowest id for each code. The inner
                            // SELECT is wrapped in a derived table because MySQL does not let a
                            // DELETE select directly from the table it deletes from.
                            sql = "DELETE FROM CV_PRA WHERE cv_pra_id NOT IN (SELECT * FROM(SELECT MIN(n.cv_pra_id) FROM CV_PRA n GROUP BY n.kod) x)";
                            mycmd = new MySqlCommand(sql, mysqlc);
                            try
                            {
                                mycmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }                    
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        // Seeds CV_FIRMY with two sample companies when it is empty (18 values / 9
                        // per row = 2 rows), then deletes code-0 rows from CV_ODB.
                        sql = "SELECT COUNT(*) FROM CV_FIRMY";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch
                        {
                        }
                        if (il == 0)
                        {
                            string[,] dat1 = new string[,] {
                                { "1", "Krzak", "Krzak Sp.z o.o.", "","01-234 Kozia Wólka", "ul.Śpiącej Żaby 12", "123-456-78-90", "1234567890", "-1" }
                                ,{ "2", "Bełkot", "Bełkot Sp.z o.o.", "","02-234 Pcim", "ul.Krokodyla 10", "120-456-78-00", "1204567800", "1" }
                            };
                            for (int z = 0; z < dat1.Length / 9; z++)
                            {
                                if (mysqlc.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    cnt = false;
                                    break;
                                }
                                sql = "INSERT INTO CV_FIRMY (kod, nazwa, nazwa_1, nazwa_2, nazwa_3, nazwa_4, nip, nip_0, vip, time_rej, time_upd) VALUES (" +
                                    dat1[z, 0] + ",'" + dat1[z, 1] + "','" + dat1[z, 2] + "','" + dat1[z, 3] + "','" + dat1[z, 4] + "','" + dat1[z, 5] +
                                    "','" + dat1[z, 6] + "','" + dat1[z, 7] + "', " + dat1[z, 8] + ", '" + dat.ToString() + "', '" + dat.ToString() + "')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                try
                                {
                                    il = mycmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli odbiorców...");
                                    cnt = false;
                                    break;
                                }
                            }
                        }
                        sql = "DELETE FROM CV_ODB WHERE kod=0";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        // Same pattern for CV_DST: one sample supplier when the table is empty,
                        // then code-0 rows are removed.
                        sql = "SELECT COUNT(*) FROM CV_DST";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch
                        {
                        }
                        if (il == 0)
                        {
                            string[,] dat1 = new string[,] {
                                { "1", "Hans", "Hans Kloss GmbH", "","01234 Koenigsberg", "Brunerstr. 12", "111-222-33-44", "1112223344", "-1" }
                            };
                            for (int z = 0; z < dat1.Length / 9; z++)
                            {
                                if (mysqlc.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    cnt = false;
                                    break;
                                }
                                sql = "INSERT INTO CV_DST (kod, nazwa, nazwa_1, nazwa_2, nazwa_3, nazwa_4, nip, nip_0, vip, time_rej, time_upd) VALUES (" +
                                    dat1[z, 0] + ",'" + dat1[z, 1] + "','" + dat1[z, 2] + "','" + dat1[z, 3] + "','" + dat1[z, 4] + "','" + dat1[z, 5] +
                                    "','" + dat1[z, 6] + "','" + dat1[z, 7] + "', " + dat1[z, 8] + ", '" + dat.ToString() + "', '" + dat.ToString() + "')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                try
                                {
                                    il = mycmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli dostawców...");
                                    cnt = false;
                                    break;
                                }
                            }
                        }
                        sql = "DELETE FROM CV_DST WHERE kod=0";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        lab_user.Text = "Sprawdzenie tabeli kursów";
                        lab_user.Refresh();
                        // Seeds CV_TBK with fixed rates (PLN 1, EUR 4, USD 4), dated to a fixed
                        // early day, when the table is empty, so the latest-EUR-date query below
                        // has a row to find.
                        DateTime fri = new DateTime(2001, 01, 01);
                        sql = "SELECT COUNT(*) FROM CV_TBK";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch
                        {
                        }
                        if (il == 0)
                        {
                            sql = "INSERT INTO CV_TBK (waluta, data, kurs_sr) VALUES ";
                            sql += ("('PLN', '" + fri.ToShortDateString() + "', 1), ");
                            sql += ("('EUR', '" + fri.ToShortDateString() + "', 4), ");
                            sql += ("('USD', '" + fri.ToShortDateString() + "', 4)");
                            mycmd = new MySqlCommand(sql, mysqlc);
                            il = 0;
                            try
                            {
                                il = mycmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                cnt = false;
                            }
                        }

                        if (cnt)
                        {
                            // Reads the date of the newest EUR rate. A NULL date becomes
                            // 1900-01-01, which counts as stale.
                            sql = "SELECT IFNULL(data,'1900-01-01') AS data FROM CV_TBK WHERE waluta='EUR' ORDER BY data DESC LIMIT 1";
                            mycmd = new MySqlCommand(sql, mysqlc);
                            var re1 = mycmd.ExecuteReader();
                            if (re1.Read())
                            {
                                try
                                {
                                    fri = Convert.ToDateTime(re1["data"]);
                                }
                                catch
                                {
                                }
                                re1.Close();
                                re1.Dispose();
                                // Decides whether to offer a rate update from the age of the
                                // newest EUR rate. The update is skipped when the rates are 1 day
                                // old on a Saturday or 2 days old on a Sunday, on holidays known
                                // to spec_day, when they are from yesterday and it is before noon,
                                // or when they are 3 days old on a Monday before noon. Example:
                                // Monday 10:00 with Friday's rates gives ile_dni 3, dow 1 and hour
                                // 10, so no update.
                                if (fri.Date < DateTime.Now.Date)
                                {
                                    int ile_dni = 0;
                                    int dow = (int)DateTime.Now.DayOfWeek;
                                    ile_dni = (int)(DateTime.Now.Date - fri.Date).TotalDays;
                                    if (ile_dni != 0 && !(ile_dni == 1 && dow == 6) && !(ile_dni == 2 && dow == 0))
                                    {
                                        bool pomin = (ile_dni == 1 && spec_day(DateTime.Now.Date, 1))
                                            || (ile_dni == 2 && spec_day(DateTime.Now.Date, 2))
                                            || (fri.Date == DateTime.Now.Date.AddDays(-1) && DateTime.Now.Hour < 12)
                                            || (ile_dni == 3 && dow == 1 && DateTime.Now.Hour < 12);
                                        if (!pomin && cv_proc.check_internet())
                                        {
                                            // Without the marker file on drive D the rate form
                                            // opens directly; with it, the user is asked first.
                                            if (!File.Exists("d:\\demo_ssz.") || MessageBox.Show("Czy mam spróbować zaktualizować tabelę kursów?", "Tabela z dnia: " + fri.ToShortDateString(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                tab_kur fd = new tab_kur(cs, "A");
                                                fd.ShowDialog();
                                                fd.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                re1.Close();
                            }
                        }
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    if (!cv_proc.SafeOpen(mysqlc))
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        cnt = false;
                    }
                    else
                    {
                        // Seeds one general category for each kind (D documents, E events) when
                        // CV_KAT is empty, then removes rows with an empty code or kind.
                        sql = "SELECT COUNT(*) FROM CV_KAT";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        il = -1;
                        try
                        {
                            il = Convert.ToInt32(mycmd.ExecuteScalar());
                        }
                        catch
                        {
                        }
                        if (il == 0)
                        {
                            string[,] dat1 = new string[,] {
                                { "D", "000000", "Kategoria ogólna - dokumenty" }
                                ,{ "E", "111111", "Kategoria ogólna - zdarzenia" }
                            };
                            for (int z = 0; z < dat1.Length / 3; z++)
                            {
                                if (mysqlc.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    cnt = false;
                                    break;
                                }
                                sql = "INSERT INTO CV_KAT (rodzaj, kategoria, nazwa) VALUES ('" +
                                    dat1[z, 0] + "', '" + dat1[z, 1] + "', '" + dat1[z, 2] + "')";
                                mycmd = new MySqlCommand(sql, mysqlc);
                                il = 0;
                                try
                                {
                                    il = mycmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli kategorii usług...");
                                    cnt = false;
                                    break;
                                }
                            }
                        }
                        sql = "DELETE FROM CV_KAT WHERE kategoria='' OR rodzaj=''";
                        mycmd = new MySqlCommand(sql, mysqlc);
                        try
                        {
                            mycmd.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                    }
                    if (!cnt)
                    {
                        try
                        {
                            mysqlc.Close();
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    sql = "SELECT IFNULL(data,'1900-01-01') AS data, tabela FROM CV_TBK WHERE waluta='EUR' ORDER BY data DESC LIMIT 1";
                    mycmd = new MySqlCommand(sql, mysqlc);
                    var re5 = mycmd.ExecuteReader();
                    DateTime dt5 = DateTime.MinValue;
                    if (re5.Read())
                    {
                        try
                        {
                            dt5 = Convert.ToDateTime(re5["data"]);
                        }
                        catch
                        {
                        }
                    }
                    re5.Close();
                    re5.Dispose();
                }
                else
                {
                    MessageBox.Show("Nie udało się otworzyć głównej bazy danych...");
                }
            }
            else if (nr_bazy == 2)
            {
                // Base 2 takes its required table list from tabele(2, ""). Every existing table is
                // checked whatever the version, with the results not acted on, missing tables are
                // created, and the indexes are then checked against db2.
                mysqlc = new MySqlConnection(cs_dod);
                try
                {
                    mysqlc.Open();
                }
                catch
                {
                    cnt = false;
                }
                if (mysqlc.State == ConnectionState.Open)
                {
                    List<string> tabn1 = new List<string>();
                    try
                    {
                        tabn1 = test_bazy.tb_baz(cs_dod);
                    }
                    catch
                    {
                        cnt = false;
                    }

                    if (cnt)
                    {
                        List<string> tabn2 = test_bazy.tabele(2, "");
                        int rj = 0;
                        for (int i = 0; i < tabn2.Count; i++)
                        {
                            string im = tabn2[i];
                            bool is_tab = false;
                            for (int j = 0; j < tabn1.Count; j++)
                            {
                                if (tabn1[j].ToString().ToUpper() == im.ToUpper())
                                {
                                    is_tab = true;
                                }
                            }
                            if (is_tab)
                            {
                                lab_user.Text = (im.Substring(0, 3) + (++rj).ToString()).PadRight(100);
                                lab_user.Refresh();
                                int ret2 = test_bazy.check_tab(cs_dod, im, lab_user);
                                if (ret2 < 0)
                                {
                                }
                            }
                            else
                            {
                                lab_user.Text = (im.Substring(0, 3) + (++rj).ToString()).PadRight(100);
                                lab_user.Refresh();
                                test_bazy.make_tab(cs_dod, im);
                            }
                        }
                    }
                    lab_user.Text = "c z e k a j...(2)".PadRight(100);
                    lab_user.Refresh();
                    try
                    {
                        test_bazy.test_ind(db2, nr_bazy);
                    }
                    catch
                    {
                    }
                }
            }
            // Closes the connection in every branch, hides the progress label and returns cnt.
            try
            {
                mysqlc.Close();
            }
            catch
            {
            }
            mysqlc.Dispose();

            lab_user.Visible = false;
            lab_user.Refresh();
            return cnt;
        }

        /// <summary>
        /// Reloads tab_prac with staff whose archiw is not T, sorted by surname. A new empty table
        /// is assigned before connecting, so a failed connection leaves no accounts and returns
        /// false.
        /// </summary>
        private bool fill_prac()
        {
            MySqlConnection mc = new MySqlConnection(cs);
            tab_prac = new DataTable();
            bool cok = false;
            try
            {
                mc.Open();
            }
            catch
            {
            }

            if (mc.State == ConnectionState.Open)
            {
                MySqlCommand cm = new MySqlCommand("SELECT * " +
                         "FROM CV_PRA WHERE archiw<>'T' ORDER BY nazwisko", mc);  

                MySqlDataAdapter mda = new MySqlDataAdapter(cm);
                mda.Fill(tab_prac);
                mc.Close();
                mc.Dispose();
                cok = true;
            }
            mc.Close();
            return cok;
        }

        /// <summary>
        /// Escape stamps the session exit and then acts by context. On the login screen it closes
        /// the program; with search text present it clears it and reloads the date range; otherwise
        /// it locks the form.
        /// </summary>
        private void Form_REJESTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
                if (pn_login.Visible)
                {
                    Close();
                }
                else
                {
                    if (tb_seek.Text.Length == 0)
                    {
                        set_ro(true);        
                    }
                    else
                    {
                        tb_seek.Text = "";
                        DateTime od = dtp_od.Value.Date;
                        DateTime dof = dtp_do.Value.Date;
                        show_day(od, dof);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the range ending today unless the start lies in the future, in which case the end
        /// equals the start. Example: a start three days ago gives start to today; a start two days
        /// ahead gives a one-day range.
        /// </summary>
        private void dtp_od_ValueChanged(object sender, EventArgs e)
        {
            DateTime old = dtp_od.Value.Date;
            DateTime dof = dtp_do.Value.Date;
            if (old.Date > DateTime.Now.Date) dof = old; else dof = DateTime.Now.Date;
            dtp_do.Value = dof;
            show_day(old, dof);
        }

        private void dtp_do_ValueChanged(object sender, EventArgs e)
        {
            DateTime old = dtp_od.Value.Date;
            DateTime dof = dtp_do.Value.Date;
            show_day(old, dof);
        }

        /// <summary>
        /// Collapses the range to the start day alone.
        /// </summary>
        private void lb_do_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DateTime old = dtp_od.Value.Date;
            dtp_do.Value = old;
            show_day(old, old);
        }

        private void show_day(DateTime dt_od, DateTime dt_do)
        {
            string ods = tb_seek.Text.Trim();
            ods.Replace(" ", "");
            ods.Replace(" ", "").Replace("-", "");
            MySqlConnection mc = new MySqlConnection(cs);
            try
            {
                mc.Open();
            }
            catch
            {
            }
            mc.Close();
            mc.Dispose();
        }

        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fast_ref();
        }

        /// <summary>
        /// Reloads the list for the current picker range. Activated calls it for logged-in users.
        /// </summary>
        private void fast_ref()
        {
            DateTime old = dtp_od.Value.Date;
            DateTime dof = dtp_do.Value.Date;
            show_day(old, dof);
        }

        private void ch_pt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ch_npt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tb_seek_TextChanged(object sender, EventArgs e)
        {
            string ods = tb_seek.Text;
            ods.Replace(" ", "");
            ods.Replace(" ", "").Replace("-", "");
        }

        private void lb_clear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            set_base();
        }

        /// <summary>
        /// Clears the search text and moves the start picker back to today.
        /// </summary>
        private void set_base()
        {
            tb_seek.Text = "";
            dtp_od.Value = DateTime.Now.Date;
        }


        /// <summary>
        /// Holiday test used when judging the age of the exchange rates, given today's date. ild 1
        /// is true on 25 December or 1 November, and ild 2 only on 26 December. Example: on 26
        /// December with rates two days old, the update is skipped.
        /// </summary>
        private bool spec_day(DateTime dt,int ild)
        {
            int mc = dt.Month;
            int dy = dt.Day;
            if (ild==1)
            {
                if (mc == 12 && dy == 25) return true;
                if (mc == 11 && dy == 1) return true;
            }
            if (ild == 2)
            {
                if (mc == 12 && dy == 26) return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a session entry into CV_PRA_LOG and returns the ticks that identify it. A second
        /// call for the same code within 5 seconds writes nothing and returns the earlier ticks.
        /// Example: code 7 at 10:00:00 with ticks T1, then code 7 at 10:00:03 with T2, returns T1.
        /// Database errors are ignored, and tc is returned even when the insert did not happen.
        /// </summary>
        long zapisz_wejscie(int id, int kd, long tc)
        {
            DateTime ctm = DateTime.Now;
            if (ost_user == kd)
            {
                if ((ctm - ost_time).TotalSeconds < 5) return ost_tics;
            }
            ost_user = kd;
            ost_time = ctm;
            ost_tics = tc; 
            MySqlConnection mc = new MySqlConnection(cs);
            try
            {
                mc.Open();
            }
            catch
            {
            }
            if (mc.State == ConnectionState.Open)
            {
                MySqlCommand mcm = new MySqlCommand("INSERT INTO CV_PRA_LOG (cv_pra_id, kod, ticks, time_in) VALUES (" + id.ToString() +
                    ", " + kd.ToString() + ", " + tc.ToString() + ", '" + ctm.ToString() + "')",mc);
                try
                {
                    mcm.ExecuteNonQuery();
                }
                catch
                {
                }
            }
            mc.Close();
            mc.Dispose();
            return tc;
        }

        /// <summary>
        /// Finds the first log row for this user id with these ticks and sets its time_out to now,
        /// so repeated calls move the time forward. Nothing is written when no row matches or the
        /// connection fails.
        /// </summary>
        void zapisz_wyjscie(int id, int kd, long tc)
        {
            MySqlConnection mc = new MySqlConnection(cs);
            try
            {
                mc.Open();
            }
            catch
            {
            }
            if (mc.State == ConnectionState.Open)
            {
                MySqlCommand mcm = new MySqlCommand("SELECT cv_log_id FROM CV_PRA_LOG WHERE cv_pra_id=" + id.ToString()+" AND ticks=" + tc.ToString(), mc);
                try
                {
                    MySqlDataReader mdr = mcm.ExecuteReader();
                    if (mdr.Read())
                    {
                        int log_id = Convert.ToInt32(mdr["cv_log_id"]);
                        mdr.Dispose();
                        if (log_id>0)
                        {
                            mcm = new MySqlCommand("UPDATE CV_PRA_LOG SET time_out='" + DateTime.Now.ToString() + "' WHERE cv_log_id=" + log_id.ToString(), mc);
                            try
                            {
                                mcm.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            mc.Close();
            mc.Dispose();
        }

        /// <summary>
        /// Writes pas into haslo unchanged, so callers must pass the encrypted form that check_user
        /// compares against. A failed open returns without writing anything.
        /// </summary>
        void zapisz_haslo(int id, string pas)
        {
            MySqlConnection mc = new MySqlConnection(cs);
            try
            {
                mc.Open();
            }
            catch
            {
                return;
            }
            if (mc.State != ConnectionState.Open) return;
 
            MySqlCommand mcm = new MySqlCommand("UPDATE CV_PRA SET haslo=@haslo WHERE cv_pra_id=" + id.ToString(),mc);
            mcm.Parameters.AddWithValue("@haslo", pas);
            mcm.ExecuteNonQuery();
            mc.Close();
            mc.Dispose();
        }

        /// <summary>
        /// The editor opens in ADMIN mode only for administrators. Staff are reloaded afterwards,
        /// as in the admin menu path.
        /// </summary>
        private void bt_prac_Click(object sender, EventArgs e)
        {
            string why = (akt_user.admin == "T" ? "ADMIN" : "USER");
            form_prc prc = new form_prc(db1, db2, rek_par1, akt_user, why);
            prc.ShowDialog();
            prc.Dispose();
            fill_prac();
        }

        /// <summary>
        /// Stamps the session exit whenever the window closes, whatever started the close, and
        /// aborts thrc if it is still running.
        /// </summary>
        private void Form_REJESTR_FormClosing(object sender, FormClosingEventArgs e)
        {
            zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
            if (thrc != null && thrc.IsAlive)
            {
                thrc.Abort();
            }
        }

        private void bt_sets_Click(object sender, EventArgs e)
        {
        }

        private void bt_SMS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Answers whether module pr is licensed now. OK means yes, a date means yes only while it
        /// is after today, and empty means no. A date that fails to parse becomes DateTime.MaxValue
        /// and counts as valid. CRD is forced to true after the scan.
        /// </summary>
        bool is_lic(string pr)
        {
            bool ret = false;
            for (int i = 0; i < 15; i++)
            {
                if (names[i] == pr)
                {
                    if (rights[i].Trim() == "OK")
                    {
                        ret = true;
                        break;
                    }
                    else if (rights[i].Trim().Length > 0)
                    {
                        DateTime dr = DateTime.MaxValue;
                        try
                        {
                            dr = Convert.ToDateTime(rights[i]);
                        }
                        catch
                        {
                        }
                        // The expiry is compared with today's midnight, so a right that expires
                        // today already counts as lapsed.
                        if (dr > DateTime.Now.Date)
                        {
                            ret = true;
                        }
                        break;
                    }
                    break;
                }
            }

            if (pr == "CRD") ret = true;
 
            return ret;
        }

        /// <summary>
        /// Days left for module pr, as a fractional count from today's midnight to the expiry.
        /// Example: a right dated 10 days ahead gives 10. OK fails to parse, so dr keeps now plus
        /// 999999 days and the result is slightly above 999999. An empty right, or a code outside
        /// indexes 0-14, returns 999999.
        /// </summary>
        double il_dni(string pr)
        {
            double ret = 999999;
            for (int i = 0; i < 15; i++)
            {
                if (names[i] == pr)
                {
                    if (rights[i].Trim().Length > 0)
                    {
                        DateTime dr = DateTime.Now.AddDays(ret);
                        try
                        {
                            dr = Convert.ToDateTime(rights[i]);
                        }
                        catch
                        {
                        }
                        ret = ((dr - DateTime.Now.Date).TotalDays);
                    }
                    break;
                }
            }
            return ret;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the orders assigned to worker kd: every order with status NEW, plus any whose
        /// start date lies in the range, joined with worker and patient names. The local cs holds
        /// SQL text and hides the connection-string field. Results go to grid_main with two
        /// computed columns, a status description and the patient's full name.
        /// </summary>
        private void lista_zlec(int kd, DateTime dt_od, DateTime dt_do)
        {
            DataTable dtt2 = new DataTable();
            dtt2.Columns.Add("stat_opis", typeof(string));
            dtt2.Columns.Add("pacjent_opis", typeof(string));

            try
            {
                // Uses the shared sc, which is closed and disposed after the query.
                sc.Open();
            }
            catch
            {
            }
            if (sc.State == ConnectionState.Open)
            {
                string cs = "SELECT tz.*, ";
                cs += "tp.imie AS im_lek, tp.nazwisko AS naz_lek, ";
                cs += "tk.kod, tk.imie, tk.nazwisko, tk.pesel, tk.komorka, tk.email, tk.info ";
                cs += "FROM CV_ZLECENIA tz ";
                cs += "LEFT JOIN CV_PRA tp ON tp.kod=tz.pracownik ";
                cs += "LEFT JOIN CV_PACJENT tk ON tk.kod=tz.pacjent ";
                cs += "WHERE tz.pracownik=" + kd.ToString() + " ";
                cs += "AND (tz.status='NEW' OR (DATE(tz.data_start)>='" + dt_od.Date.ToShortDateString() + "' AND DATE(tz.data_start)<='" + dt_do.Date.ToShortDateString() + "')) ";
                MySqlDataAdapter mda = new MySqlDataAdapter(cs, sc);
                mda.Fill(dtt2);
            }
            sc.Close();
            sc.Dispose();
            if (dtt2.Rows.Count == 0)
            {
                grid_main.DataSource = null;
                return;
            }

            for (int i = 0; i < dtt2.Rows.Count; i++)
            {
                DataRow t24 = dtt2.Rows[i];
                string st22 = t24["status"].ToString();
                string im22 = t24["imie"].ToString();
                string naz = t24["nazwisko"].ToString();
                // NEW, OLD and DEL map to descriptions; any other status shows ---.
                t24["stat_opis"] = (st22 == "NEW" ? "aktywne - w toku" : (st22 == "OLD" ? "zamknięte" : (st22 == "DEL" ? "skasowane" : "---")));
                t24["pacjent_opis"] = im22 + " " + naz;

            }


            grid_main.Dock = DockStyle.Fill;
            // Row selection follows the fullrow parameter: TAK selects whole rows, and any other
            // value selects single cells.
            grid_main.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK" ?
                DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect);
            grid_main.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid_main.RowTemplate.Height = 18;
            grid_main.AllowUserToAddRows = false;
            grid_main.ReadOnly = true;
            grid_main.RowHeadersVisible = false;
            grid_main.AllowUserToResizeRows = false;
            // Columns are generated from the table on binding, and generation is then turned off
            // so the layout below is kept. Every column is hidden and only the named ones are
            // shown, so each named column must be present in the query result.
            grid_main.AutoGenerateColumns = true;
            grid_main.DataSource = dtt2;
            grid_main.AutoGenerateColumns = false;
            for (int i = 0; i < grid_main.ColumnCount; i++)
            {
                grid_main.Columns[i].Visible = false;
            }

            grid_main.Columns["Zlecenie"].DisplayIndex = 0;
            grid_main.Columns["Zlecenie"].HeaderText = "Zlec.";
            grid_main.Columns["Zlecenie"].Width = 45;
            grid_main.Columns["Zlecenie"].Visible = true;
            grid_main.Columns["Zlecenie"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["data_start"].DisplayIndex = 1;
            grid_main.Columns["data_start"].HeaderText = "z dnia";
            grid_main.Columns["data_start"].Width = 120;
            grid_main.Columns["data_start"].Visible = true;
            grid_main.Columns["data_start"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["stat_opis"].DisplayIndex = 3;
            grid_main.Columns["stat_opis"].HeaderText = "Status";
            grid_main.Columns["stat_opis"].Width = 100;
            grid_main.Columns["stat_opis"].Visible = true;

            grid_main.Columns["kod"].DisplayIndex = 10;
            grid_main.Columns["kod"].HeaderText = "Pacjent";
            grid_main.Columns["kod"].Width = 50;
            grid_main.Columns["kod"].Visible = true;
            grid_main.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["pesel"].DisplayIndex = 11;
            grid_main.Columns["pesel"].HeaderText = "PESEL";
            grid_main.Columns["pesel"].Width = 80;
            grid_main.Columns["pesel"].Visible = true;
            grid_main.Columns["pesel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["pacjent_opis"].DisplayIndex = 12;
            grid_main.Columns["pacjent_opis"].HeaderText = "Opis";
            grid_main.Columns["pacjent_opis"].Width = 200;
            grid_main.Columns["pacjent_opis"].Visible = true;

            grid_main.Columns["komorka"].DisplayIndex = 15;
            grid_main.Columns["komorka"].HeaderText = "Telefon";
            grid_main.Columns["komorka"].Width = 80;
            grid_main.Columns["komorka"].Visible = true;

            grid_main.Columns["email"].DisplayIndex = 16;
            grid_main.Columns["email"].HeaderText = "Adres email";
            grid_main.Columns["email"].Width = 150;
            grid_main.Columns["email"].Visible = true;

            grid_main.Columns["info"].DisplayIndex = 17;
            grid_main.Columns["info"].HeaderText = "Informacje dadatkowe";
            grid_main.Columns["info"].Width = 600;
            grid_main.Columns["info"].Visible = true;
        }

        private void grid_main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grid_rec_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void grid_rec_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// After confirmation, writing ERROR into user_info makes the next start open the licence
        /// dialog; the window is then closed.
        /// </summary>
        private void lab_lic_DoubleClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy skasować licencję?", "Usuwanie licencji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LicenceManager.Set("user_info", "ERROR");
                Close();
            }
        }

        private void bt_new_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Nowy wpis - nie ma jeszcze tej funkcji", "Nie zrobione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens the company editor modally with both database descriptors and the current user.
        /// </summary>
        private void bt_ktr_Click(object sender, EventArgs e)
        {
            form_firmy frm = new form_firmy(db1, db2, rek_par1, akt_user);
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
