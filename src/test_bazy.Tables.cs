/*
 * Keeps a schema for each known MySQL table as rows of column name, type and modifiers, and uses
 * it to build tables or bring them up to date. pola_of supplies the schema. make_tab turns it into
 * one CREATE TABLE statement. check_tab reads the live columns through tb_fields, then issues
 * ALTER TABLE ADD for missing columns or MODIFY for varchar and decimal columns whose type text
 * differs. Every statement runs through do_sql on its own short-lived connection, and tb_baz lists
 * the tables already present; check_rkp separately fills empty fields of a settings DataRow with
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;


namespace CV_REJESTR {
    internal partial class test_bazy
    {

        /// <summary>
        /// Returns the column definitions for the named table, or null for any other name. The name
        /// must match a switch label exactly, including case. Each row holds three strings: column
        /// name, SQL type, and modifier text that make_tab and check_tab paste verbatim after the
        /// type. Callers count rows as Length / 3, so every array must keep a second dimension of
        /// 3.
        /// </summary>
        public static string[,] pola_of(string tabln)
        {
            // Stays null when no case matches, which make_tab treats as nothing to create.
            string[,] pola = null;
            switch(tabln)
            {
                // tablice CV_REJESTR
                case "CV_VER":
                    // In every table here the first row is the auto-increment primary key. An
                    // empty third string leaves a column nullable with no default.
                    pola = new string[3, 3] {    
						{"cv_ver_id", "int", "NOT NULL AUTO_INCREMENT PRIMARY KEY"}, 
						{"wersja", "varchar(10)", "DEFAULT ''"}, 
                        { "time_rej","datetime","" }
					};
                    break;
                case "CV_PARAMS":
                    pola = new string[6, 3] {
                        {"cv_par_id", "int", "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                        {"kod", "int", "NOT NULL DEFAULT 0" },
                        {"klucz", "varchar(50)", "DEFAULT ''"},
                        {"wartosc", "mediumtext", ""},
                        {"time_rej", "datetime", "" },
                        {"time_upd", "datetime", "" }};
                    break;
                case "CV_PRA":
                    // The row order becomes the column order when make_tab creates the table.
                    // Columns that check_tab adds later are appended after the existing ones,
                    // because its ALTER gives no position.
                    pola = new string[33, 3] {
							{"cv_pra_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
							{"kod","int","NOT NULL DEFAULT 0" },	// identyfikator dostawcy (patrz logo.url, itd)
                            {"firma","int","NOT NULL DEFAULT 0" },
                            {"imie","varchar(40)","DEFAULT ''" },
							{"nazwisko","varchar(40)","DEFAULT ''" },
							{"pesel","varchar(11)","DEFAULT ''" },
							{"nip","varchar(10)","DEFAULT ''" },
                            {"opis_dod","varchar(3)","DEFAULT ''" },
                            {"status","varchar(20)","DEFAULT ''" },
                            {"login","varchar(40)","DEFAULT ''" },
							{"haslo","varchar(40)","DEFAULT ''" },
							{"admin","varchar(1)","DEFAULT ''" },
							{"telefon","varchar(30)","DEFAULT ''" },
							{"komorka","varchar(30)","DEFAULT ''" },
							{"mac_imei","varchar(20)","DEFAULT ''" },
                            {"smart_perm","varchar(1)","DEFAULT ''" },
                            {"ksef_token","varchar(200)","DEFAULT ''" },

                            {"email","varchar(64)","DEFAULT ''" },
                            {"password","varchar(30)","DEFAULT ''" },
                            {"uwagi","varchar(200)","DEFAULT ''" },
                            {"stanowisko","varchar(100)","DEFAULT ''" },
							{"dane_inp","varchar(1)","DEFAULT ''" },
							{"dane_out","varchar(1)","DEFAULT ''" },
							{"data_ur","datetime","" },
							{"picture","mediumtext","" },
							{"file_ext","varchar(6)","DEFAULT ''" },
							{"file_size","int(10)","DEFAULT 0" },
                            {"faksymile","mediumtext","" },
                            {"mail_foot","mediumtext","" },
                            {"user_info","text","" },
                            {"archiw","varchar(1)","DEFAULT ''" },
                            {"time_rej","datetime","" },
                            {"time_upd","datetime","" }

							};
                    break;
                case "CVC_PRA":
                    // CVC_PRA repeats a subset of the CV_PRA columns and adds its own key
                    // cvc_pra_id, plus podmiot and nazwa_firmy. It carries cv_pra_id as a plain
                    // int column.
                    pola = new string[23, 3] {
							{"cvc_pra_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                            {"podmiot","int","NOT NULL DEFAULT 0" },    //podmiot KW_KTR_ID
                            {"cv_pra_id","int","NOT NULL DEFAULT 0" },   //pracownik CV_PRA_ID
                            {"kod","int","NOT NULL DEFAULT 0" },	// identyfikator dostawcy (patrz logo.url, itd)
                            {"firma","int","NOT NULL DEFAULT 0" },
                            {"nazwa_firmy","varchar(100)","DEFAULT ''" },
                            {"imie","varchar(40)","DEFAULT ''" },
							{"nazwisko","varchar(40)","DEFAULT ''" },
							{"pesel","varchar(11)","DEFAULT ''" },
							{"nip","varchar(10)","DEFAULT ''" },
                            {"opis_dod","varchar(3)","DEFAULT ''" },
                            {"status","varchar(20)","DEFAULT ''" },
                            {"login","varchar(40)","DEFAULT ''" },
							{"haslo","varchar(40)","DEFAULT ''" },
							{"admin","varchar(1)","DEFAULT ''" },
							{"dane_inp","varchar(1)","DEFAULT ''" },
							{"dane_out","varchar(1)","DEFAULT ''" },
							{"komorka","varchar(30)","DEFAULT ''" },
                            {"email","varchar(64)","DEFAULT ''" },
                            {"user_info","text","" },
                            {"archiw","varchar(1)","DEFAULT ''" },
                            {"time_rej","datetime","" },
                            {"time_upd","datetime","" }
							};
                    break;
                case "CV_PRA_LOG":
                    pola = new string[6, 3] {
                        {"cv_log_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                        {"cv_pra_id","int","NOT NULL DEFAULT 0" },
                        {"kod","int","NOT NULL DEFAULT 0" },	// identyfikator dostawcy (patrz logo.url, itd)
                        {"ticks","bigint","NOT NULL DEFAULT 0" },
                        {"time_in","datetime","" },
                        {"time_out","datetime","" }};
                    break;
                case "CV_PRA_DAYS":
                    // godz_od and godz_do are varchar(5), so a five-character value such as
                    // "07:00" fits exactly; check_tab modifies them if the live width differs.
                    pola = new string[14, 3] {
                        {"cv_day_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                        {"cv_pra_id","int","NOT NULL DEFAULT 0" },
                        {"kod","int","NOT NULL DEFAULT 0" },	// identyfikator dostawcy (patrz logo.url, itd)
                        { "rodzaj","varchar(1)","DEFAULT ''" },
                        { "data_od","datetime","" },
                        { "data_do","datetime","" },
                        { "powod","varchar(2)","DEFAULT ''" },
                        { "godz_od","varchar(5)","DEFAULT ''" },
                        { "godz_do","varchar(5)","DEFAULT ''" },
                        { "time_rej","datetime","" },
                        { "prac_rej", "int","NOT NULL DEFAULT 0" },
                        { "status", "varchar(3)","DEFAULT ''" },
                        { "time_sks","datetime","" },
                        { "prac_sks","int","NOT NULL DEFAULT 0" }};
                    break;
                // CONTRAHENTS   CV_firmy
                case "CV_FIRMY":
                    // CV_FIRMY declares 41 rows. The declared size must equal the number of
                    // initializer rows or the code does not compile.
                    pola = new string[41, 3] {
							{"cv_ktr_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
							{"kod","int","NOT NULL DEFAULT 0" },	// identyfikator dostawcy (patrz logo.url, itd)
                            {"platnik","int","NOT NULL DEFAULT 0" },
                            {"kod_bis","varchar(10)","DEFAULT ''" },
                            {"archiw","varchar(1)","DEFAULT ''" },
                            {"nazwa","varchar(60)","DEFAULT ''" },
							{"nazwa_1","varchar(60)","DEFAULT ''" },
							{"nazwa_2","varchar(60)","DEFAULT ''" },
							{"nazwa_3","varchar(60)","DEFAULT ''" },
							{"nazwa_4","varchar(60)","DEFAULT ''" },
							{"adres_dod","varchar(200)","DEFAULT ''" },
							{"nip","varchar(14)","DEFAULT ''" },
                            {"status_VAT","varchar(20)","DEFAULT ''" },
                            {"ask_date","datetime","" },             // data askVAT
                            {"ask_ID","varchar(20)","DEFAULT ''" },            // kod ID askVAT
                            {"ask_user","int","NOT NULL DEFAULT 0" },             // kto zlecil askVAT (login2id)
                            {"nip_0","varchar(14)","DEFAULT ''" },
                            {"pesel","varchar(11)","DEFAULT ''" },
                            {"vip","int","NOT NULL DEFAULT 0" },
                            {"time_rej","datetime","" },
                            {"prac_rej","int","NOT NULL DEFAULT 0" },
                            {"time_upd","datetime","" },
                            {"prac_upd","int","NOT NULL DEFAULT 0" },
                            {"status","varchar(1)","DEFAULT ''" },
                            {"kraj","varchar(3)","DEFAULT ''" },
                            {"status_np","varchar(1)","DEFAULT ''" },
                            {"branza","varchar(5)","DEFAULT ''" },
                            {"konto_ban","varchar(50)","DEFAULT ''" },             // dodatkowe konto
                            {"swift_ban","varchar(11)","DEFAULT ''" },             // SWIFT / BIC dodatkowego konta
                            {"nazwa_ban","varchar(100)","DEFAULT ''" },             // Nazwa banku dodatkowego konta
                            {"konto_ok","varchar(20)","DEFAULT ''" },         // weryfikacja konta bankowego koresp VAT
                            {"konto_date","datetime","" },           // data weryfikacji
                            {"konto_ID","varchar(20)","DEFAULT ''" },          // kod weryfikacji konta bankowego BIR
                            {"regon","varchar(40)","DEFAULT ''" },
                            {"webpage","varchar(200)","DEFAULT ''" },
                            {"info","text","" },
                            {"blokada","varchar(1)","DEFAULT ''" },         // oblokowanie systemu dla kontrahenta
                            {"time_blk","datetime","" },          // od kiedy konto zablokowane
                            {"prac_blk","int","NOT NULL DEFAULT 0" },   // kto zablokowal 
                            {"data_opr","datetime","" },          // data DIC
                            {"system_opr","varchar(3)","DEFAULT ''" }          // z jakiego systemu eksport DIC

                            };
                    break;
                case "CV_KAT":
                    pola = new string[4, 3] {
							{"kat_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
							{"rodzaj","varchar(1)","DEFAULT ''" },		// F-faktura-sprzedaz, Z-zakupy, A-asortyment, T-towar (dekret), M-(merytoryczne) M_TRE, M_SPR itd - merytoryczne w fakturze, ?? X - komentarz na fakturze, neutralny dokument
							{"kategoria","varchar(6)","DEFAULT ''" },
							{"nazwa","varchar(60)","DEFAULT ''" }
					};
                    break;
                case "CV_IMG":
                    // CV_IMG holds the same columns as CVC_IMG plus cvc_img_id, prac_imp and
                    // time_imp. Its picture and thumb blob types are never compared by check_tab,
                    // so changing them here affects only newly created tables.
                    pola = new string[18, 3] {
                            {"cv_img_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                            {"cvc_img_id","int","NOT NULL DEFAULT 0" },
                            {"firma","int","NOT NULL DEFAULT 0" },
                            {"crm_id","int","NOT NULL DEFAULT 0" },			//systemowy CRM_ID w CV
                            {"crd_id","int","NOT NULL DEFAULT 0" },			//systemowy CRD_ID w CV
                            {"pracownik","int","NOT NULL DEFAULT 0" },		//główny referent nadzorujący - login2id
                            {"deleted","varchar(3)","DEFAULT ''" },		//usunięty rekord								
                            {"prac_del","int","NOT NULL DEFAULT 0" },	//kto usunął rekord (login2id)
                            {"time_del","datetime","" },		//kiedy usunięte
                            {"opis","varchar(100)","DEFAULT ''" },		//opis obrazu
                            {"nazwa","varchar(120)","DEFAULT ''" },		//właściwa nazwa
                            {"picture","mediumblob","" },	//plik - waga zdjęcia
                            {"thumb","blob","" },		//plik - thumb waga 8 k
                            {"file_ext","varchar(6)","DEFAULT ''" },		//rozszerzenie od oryginalnego pliku
                            {"prac_rej","int","NOT NULL DEFAULT 0" },	//kto wczytał (login2id)
                            {"time_rej","datetime","" },		//kiedy dodane
                            {"prac_imp","int","NOT NULL DEFAULT 0" },	//kto dodał (login2id)
                            {"time_imp","datetime","" }	//kiedy dodane	
                    };
                    break;
                case "CVC_IMG":
                    pola = new string[15, 3] {
                            {"cvc_img_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                            {"firma","int","NOT NULL DEFAULT 0" },
                            {"crm_id","int","NOT NULL DEFAULT 0" },			//systemowy CRM_ID w CV
                            {"crd_id","int","NOT NULL DEFAULT 0" },			//systemowy CRD_ID w CV
                            {"pracownik","int","NOT NULL DEFAULT 0" },		//główny referent nadzorujący - login2id
                            {"deleted","varchar(3)","DEFAULT ''" },		//usunięty rekord								
                            {"prac_del","int","NOT NULL DEFAULT 0" },	//kto usunął rekord (login2id)
                            {"time_del","datetime","" },		//kiedy usunięte
                            {"opis","varchar(100)","DEFAULT ''" },		//opis obrazu
                            {"nazwa","varchar(120)","DEFAULT ''" },		//właściwa nazwa
                            {"picture","mediumblob","" },	//plik - waga zdjęcia
                            {"thumb","blob","" },		//plik - thumb waga 8 k
                            {"file_ext","varchar(6)","DEFAULT ''" },		//rozszerzenie od oryginalnego pliku
                            {"prac_rej","int","NOT NULL DEFAULT 0" },	//kto wczytał (login2id)
                            {"time_rej","datetime","" }};		//kiedy dodane
                    break;
                case "CV_TBK":
                    // These five decimal(14,6) columns fall under check_tab's DECIMAL comparison.
                    // A live column reported with any other precision text is modified to this
                    // one.
                    pola = new string[9, 3] {
							   {"cv_tbk_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                               {"waluta","varchar(3)","DEFAULT ''" }, //EUR, GBP, USD itd
							   {"data","datetime","" }, //data tabeli
							   {"tabela","varchar(15)","DEFAULT ''" }, //numer tabeli
							   {"kurs_kp","decimal(14,6)","NOT NULL DEFAULT 0" },
							   {"kurs_sp","decimal(14,6)","NOT NULL DEFAULT 0" },
							   {"kurs_kd","decimal(14,6)","NOT NULL DEFAULT 0" },
							   {"kurs_sd","decimal(14,6)","NOT NULL DEFAULT 0" },
							   {"kurs_sr","decimal(14,6)","NOT NULL DEFAULT 0" }
							   };
                    break;
                    case "KSF_SESSION":
                    pola = new string[9, 3] {
             {"ks_ses_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                        { "system_src", "varchar(3)", "DEFAULT ''" },
                        { "prac_rej","int","NOT NULL DEFAULT 0" },	//kto dodał (login2id)
                        { "time_rej","datetime","" },		//kiedy dodane
                        { "time_stop","datetime","" },		//kiedy zakończono sesję
                        { "ref_num","varchar(50)","DEFAULT ''" },
                        { "ses_token","varchar(100)","DEFAULT ''" },
                        { "ses_time","varchar(24)","DEFAULT ''" },
                        { "upo_xml","mediumtext","" }
                            };
                    break;
                        case "KSF_FAKTURY":
                    // ks_ses_id is a plain int column with the same name as KSF_SESSION's key; no
                    // foreign key is declared.
                    pola = new string[12, 3] {
                    {"ks_fak_id","int","NOT NULL AUTO_INCREMENT PRIMARY KEY" },
                        {"ks_ses_id","int","NOT NULL DEFAULT 0" },
                        { "prac_rej","int","NOT NULL DEFAULT 0" },	//kto dodał (login2id)
                        { "time_rej","datetime","" },		//kiedy dodane
                        { "ksf_fak_num","varchar(50)","DEFAULT ''" },
                        { "ksf_fak_time","varchar(24)","DEFAULT ''" },
                        { "fak_ref_num","varchar(50)","DEFAULT ''" },
                        { "fak_org_num","varchar(30)","DEFAULT ''" },
                        { "fak_xml","mediumtext","" },
        {"typ_fakt","varchar(1)","DEFAULT ''" },
                {"system","varchar(3)","DEFAULT ''" },
                {"fak_id","int","NOT NULL DEFAULT 0" }
                        };
                    break;
            }
            return pola;
        }


        /// <summary>
        /// Returns the names of all tables in the database named by the connection string, read
        /// from MySQL's SHOW TABLES. Any exception is swallowed: a failed connection yields an
        /// empty list, and a failure midway yields the names read so far. Callers cannot tell
        /// either case from a database that really has no tables.
        /// </summary>
        public static List<string> tb_baz(string con_s)
        {
            DataTable Tabela_pola = new DataTable();
            List<string> baza = new List<string>();
            MySqlConnection cn = new MySqlConnection(con_s);
            string tb_zapyt = "SHOW TABLES";
            try
            {
                cn.Open();
                MySqlCommand cmd_tb = new MySqlCommand(tb_zapyt, cn);
                MySqlDataReader rd_tb = cmd_tb.ExecuteReader();
                while (rd_tb.Read())
                {
                    // Each table name is read as text from the first result column.
                    baza.Add(rd_tb[0].ToString());
                }
                rd_tb.Close();
                rd_tb.Dispose();
                cn.Close();
            }
            catch { }
            return baza;
        }

        /// <summary>
        /// Creates table naz from its pola_of schema in one CREATE TABLE statement and does nothing
        /// for unknown names. do_sql is called with informuj false, so errors are not shown.
        /// Running it on a table that already exists fails silently and leaves that table
        /// untouched.
        /// </summary>
        public static void make_tab(string cs, string naz)
        {
            int ok = 0;
            string[,] pola = pola_of(naz);
            // An empty schema array returns at once, and null skips the block below, so neither
            // case sends a statement.
            if (pola != null && pola.Length == 0) return;
            if (pola != null)
            {
                // For CV_VER the finished statement is "CREATE TABLE CV_VER (cv_ver_id int NOT
                // NULL AUTO_INCREMENT PRIMARY KEY, wersja varchar(10) DEFAULT '', time_rej
                // datetime ) ENGINE=InnoDB ...". The space before the closing parenthesis comes
                // from the empty modifier.
                string sq = "CREATE TABLE " + naz + " (";
                bool first = true;
                // Length counts every cell, so dividing by 3 gives the row count: the 3 by 3
                // CV_VER array has Length 9 and yields 3 rows.
                for (int i = 0; i < pola.Length / 3; i++) // robic po 3 elementy
                {
                    string p0 = pola[i, 0];
                    string p1 = pola[i, 1];
                    string p2 = pola[i, 2];
                    sq += p0 + " " + p1 + " " + p2;
                    // Only the last row closes the column list and appends the engine, character
                    // set and Polish collation; every other row is followed by a comma and a
                    // space.
                    if (i == pola.Length / 3 - 1)
                    {
                        //MySQL
                        sq += ")";
                        // tabele finansowe w silniku InnoDB
                        sq += " ENGINE=InnoDB DEFAULT CHARSET=utf8 COLLATE=utf8_polish_ci ";
                    }
                    else
                    {
                        sq += ", ";
                    }
                    first = false;
                }
                // first is still true only when the schema has no rows, and then no statement is
                // sent.
                if (!first)
                {
                    ok = do_sql(cs, sq, false);
                }
            }
            return;
        }

        /// <summary>
        /// Aligns an existing table with its pola_of schema; naz must be a name that pola_of knows.
        /// It returns what do_sql reported for the last ALTER issued, 0 when nothing needed
        /// changing, or -1 when that last ALTER failed. Columns present in the database but absent
        /// from the schema are left alone. No column is ever dropped or renamed.
        /// </summary>
        public static int check_tab(string cs, string naz, Label inf)
        {
            int ok = 0;
            int up = 0;
            // If the table does not exist or cannot be read, tb_fields returns an empty list.
            // Every schema column then counts as missing, so an ADD is tried for each, and each
            // failure raises a message box.
            List<string[]> flds = tb_fields(cs, naz);
            string[,] pola = pola_of(naz);
            for (int i = 0; i < pola.Length / 3; i++) // robic po 3 elementy
            {
                string p0 = pola[i, 0].Trim();
                string p1 = pola[i, 1];
                string p2 = pola[i, 2];
                bool est = false;
                bool diff = false;
                // The search stops at the first live column whose name matches.
                for (int k = 0; k < flds.Count; k++)
                {
                    string f0 = flds[k][0];
                    string f1 = flds[k][1];
                    // Names are compared ignoring case and surrounding spaces, so a live column
                    // "Status" matches schema "status".
                    if (f0.ToUpper().Trim() == p0.ToUpper())
                    {
                        est = true;
                        // Only varchar and decimal types are compared, as whole type strings
                        // ignoring case. A live varchar(40) against a schema varchar(64) sets
                        // diff, while live int, datetime, text and blob columns are never
                        // modified. The test looks at the live type, so a live varchar column
                        // whose schema type is text also gets converted.
                        if (f1.ToUpper().Contains("VARCHAR") && f1.ToUpper() != p1.ToUpper()) { diff = true; }
                        if (f1.ToUpper().Contains("DECIMAL") && f1.ToUpper() != p1.ToUpper()) { diff = true; }
                        break;
                    }
                }
                string sq = "";
                if (!est)
                {
                    // When a label is given, it names the table being changed, and Refresh
                    // repaints it so the text shows before the blocking ALTER runs.
                    if (inf != null) { inf.Text = "Aktualizacja: " + naz; inf.Refresh(); }
                    // For CV_PRA missing email this sends "ALTER TABLE CV_PRA ADD email
                    // varchar(64) DEFAULT '';". informuj is true here, so a failure shows the
                    // statement to the user.
                    sq = "ALTER TABLE " + naz + " ADD " + p0 + " " + p1 + " " + p2 + ";";
                    up = do_sql(cs, sq, true);
                }
                else
                {
                    if (diff)
                    {
                        if (inf != null) { inf.Text = "aktualizacja: " + naz; inf.Refresh(); }
                        // MODIFY restates the full definition, so NOT NULL and default settings
                        // come from the schema row rather than from the live column.
                        sq = "ALTER TABLE " + naz + " MODIFY " + p0 + " " + p1 + " " + p2 + ";";
                        up = do_sql(cs, sq, true);
                    }
                }
            }
            // ok is never changed after it is set to 0, so this branch never runs.
            if (ok == -101) { up = ok; }
            // Each ALTER overwrites up, so only the result of the last one issued is returned.
            return up;
        }

        /// <summary>
        /// Reads a table's live columns with SHOW FULL COLUMNS and returns one pair per column. The
        /// pair holds the name from result column 0 and the type text, such as varchar(40), from
        /// result column 1. On any exception the connection is closed and the pairs read so far are
        /// returned.
        /// </summary>
        private static List<string[]> tb_fields(string con_s, string tb_naz)
        {
            List<string[]> flds = new List<string[]>();
            MySqlConnection cn = new MySqlConnection(con_s);
            string tb_zapyt = "SHOW FULL COLUMNS FROM " + tb_naz;
            int flnum = 0;
            try
            {
                cn.Open();
                MySqlCommand cmd_tb = new MySqlCommand(tb_zapyt, cn);
                MySqlDataReader rd_tb = cmd_tb.ExecuteReader();
                flnum = rd_tb.FieldCount;
                while (rd_tb.Read())
                {
                    // A fresh two-element array per column, so the list never shares rows.
                    string[] row = new string[2] { "", "" };
                    row[0] = rd_tb[0].ToString();
                    row[1] = rd_tb[1].ToString();
                    flds.Add(row);
                }
                cn.Close();
            }
            catch { cn.Close(); }
            return flds;
        }

        /// <summary>
        /// Runs one non-query statement on a new connection and returns ExecuteNonQuery's count, or
        /// -1 if the connection cannot be opened or the statement fails. A failed open is swallowed
        /// and detected through the State check below. Only a failure of the statement itself can
        /// raise the message box, and only when informuj is true.
        /// </summary>
        private static int do_sql(string con_s, string qs, bool informuj)
        {
            int orows = -1;
            MySqlConnection cn = new MySqlConnection(con_s);
            try { cn.Open(); } catch { }
            if (cn.State == System.Data.ConnectionState.Open)
            {
                MySqlCommand cmd = new MySqlCommand(qs, cn);
                // Allows each statement up to 240 seconds before it times out.
                cmd.CommandTimeout = 240;
                try { orows = cmd.ExecuteNonQuery(); }
                catch
                {
                    if (informuj) { MessageBox.Show("Operacja nie udała się: " + Environment.NewLine + qs); }
                }
            }
            // Close runs whether or not the open or the statement succeeded.
            cn.Close();
            return orows;
        }

        /// <summary>
        /// Fills empty fields of a settings row with defaults and returns the same row, changed in
        /// place. The caller's row is therefore altered even if the return value is ignored. A
        /// DBNull value also counts as empty, because its ToString gives an empty string. The row
        /// must contain every column named here, or the indexer throws.
        /// </summary>
        public static DataRow check_rkp(DataRow rkp)
        {
            if (rkp["line_regon"].ToString().Length == 0) rkp["line_regon"] = "tu wpisz regon";
            if (rkp["line_urzad"].ToString().Length == 0) rkp["line_urzad"] = "tu wpisz kod urzedu";
            if (rkp["temp_pth"].ToString().Length == 0) rkp["temp_pth"] = @"c:\temp_cv";
            if (rkp["hour_hgh"].ToString().Length == 0) rkp["hour_hgh"] = "60";
            if (rkp["panel_wdh"].ToString().Length == 0) rkp["panel_wdh"] = "200";
            // day_start and day_stop default to a 07:00 to 20:00 span written as HH:mm text.
            if (rkp["day_start"].ToString().Length == 0) rkp["day_start"] = "07:00";
            if (rkp["day_stop"].ToString().Length == 0) rkp["day_stop"] = "20:00";
            // The SMS template carries the literal tokens @DATA@ and @GODZINA@ and ends with a
            // line break.
            string domyslny = "Przypominamy o wizycie zaplanowanej na dzień: @DATA@, godzina: @GODZINA@" + Environment.NewLine;
            if (rkp["tresc_SMS"].ToString().Length == 0) rkp["tresc_SMS"] = domyslny;
            return rkp;
        }
    }
}
