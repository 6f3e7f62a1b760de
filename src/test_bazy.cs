/*
 * Supplies the schema data for two MySQL databases: the table names of each, the indexes that
 * test_ind creates when they are missing, and the column definitions with starting values of the
 * parameter table. test_ind gets a connection string from cv_proc.GetConnectionString and opens
 * the connection through cv_proc.SafeOpen. For each listed index it asks
 * INFORMATION_SCHEMA.STATISTICS whether that index exists, and issues CREATE INDEX only when the
 * count is zero. Encrypt and Decrypt share the Triple DES setup built by szyfr. getManagementInfo
 * reads one WMI property, and set_color paints a form with an "R;G;B" colour from a parameter row.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace CV_REJESTR
{
    partial class test_bazy
    {

        /// <summary>
        /// Returns the table names of database 1 or database 2 as a new list; only these two
        /// numbers select a table set.
        /// </summary>
        public static List<string> tabele(Int32 nr_bazy, string cs1)
        {
            // Stays null until one of the two branches below picks a set.
            string[] tbe = null;
            if(nr_bazy == 1)
            {
                // Database 1 has nine tables, and CV_PARAMS is one of them.
                tbe = new string[] { "CV_VER", "CV_PARAMS", "CV_PRA", "CV_PRA_LOG", "CV_PRA_DAYS", "CV_FIRMY", "CV_KAT", "CV_IMG", "CV_TBK" };
            }
            else if (nr_bazy == 2)
            {
                // Database 2 has just two tables, and their names begin with CVC_ rather than CV_.
                tbe = new string[] { "CVC_IMG", "CVC_PRA" };
            }

            // Copying into a List gives the caller a collection it can add to or remove from
            // without touching this array.
            List<string> tb = new List<string>();

            for (int i = 0; i < tbe.Length; i++)
            {
                tb.Add(tbe[i]);
            }

            return tb;
        }


        /// <summary>
        /// Makes sure every index listed for the given database exists, and creates the ones it
        /// cannot find; indexes already present are left as they are.
        /// </summary>
        public static void test_ind(dane_bazy db, Int32 nr_bazy)
        {
            //łączenie bazy danych
            string connect = cv_proc.GetConnectionString(db);

            // Each entry is a triple of table name, index name and the column list.
            List<string[]> ls = new List<string[]>();
            // A rectangular array of three columns: table, index name, and the text that goes
            // inside the parentheses of CREATE INDEX.
            string[,] ind = null;

            if (nr_bazy == 1)
            {
                // Database 1 lists 22 indexes. A column text may carry ASC or DESC and may name
                // more than one column, so "waluta DESC, data DESC" gives a two-column index.
                ind = new string[,] {
                    { "CV_FIRMY", "CV_FIRMY1", "kod" },
                    { "CV_FIRMY", "CV_FIRMY2", "nip_0" },
                    { "CV_FIRMY", "CV_FIRMY3", "nazwa" },
                    { "CV_FIRMY", "CV_FIRMY4", "archiw" },
                    { "CV_FIRMY", "CV_FIRMY5", "konto_ban" },

                    { "CV_IMG", "CV_IMG1", "cvc_img_id" },
                    { "CV_IMG", "CV_IMG2", "firma" },
                    { "CV_IMG", "CV_IMG3", "time_rej" },
                    { "CV_IMG", "CV_IMG4", "prac_rej" },

                    { "CV_TBK", "CV_TBK1", "waluta DESC, data DESC" },

                    { "CV_PARAMS", "CV_PARAMS1", "kod" },
                    { "CV_PARAMS", "CV_PARAMS2", "klucz" },

                    { "CV_PRA", "CV_PRA1", "kod" },
                    { "CV_PRA", "CV_PRA2", "nazwisko" },
                    { "CV_PRA", "CV_PRA3", "firma" },

                    { "CV_PRA_LOG", "CV_PRA_LOG1", "kod ASC" },
                    { "CV_PRA_LOG", "CV_PRA_LOG2", "cv_pra_id ASC" },
                    { "CV_PRA_LOG", "CV_PRA_LOG3", "ticks DESC" },

                    { "CV_PRA_DAYS", "CV_PRA_DAYS1", "kod ASC" },
                    { "CV_PRA_DAYS", "CV_PRA_DAYS2", "data_od DESC" },
                    { "CV_PRA_DAYS", "CV_PRA_DAYS3", "time_rej DESC" },
                     
                    { "CV_KAT", "CV_KAT1", "rodzaj, kategoria" }
                };
            }
            else if (nr_bazy == 2)
            {
                // Database 2 lists 7 indexes. Existence is checked by index name alone, so
                // renaming an entry here would create a second index next to the old one rather
                // than replace it.
                ind = new string[,] {
                    { "CVC_IMG", "CVC_IMG1", "firma" },
                    { "CVC_IMG", "CVC_IMG3", "time_rej" },
                    { "CVC_IMG", "CVC_IMG4", "prac_rej" },

                    { "CVC_PRA", "CVC_PRA0", "podmiot" },
                    { "CVC_PRA", "CVC_PRA1", "kod" },
                    { "CVC_PRA", "CVC_PRA2", "nazwisko" },
                    { "CVC_PRA", "CVC_PRA3", "firma" }
                    };
            }

            // Length of a two-dimensional array counts every element, so dividing by the three
            // columns gives the row count: 22 rows × 3 = 66, and 66 / 3 = 22.
            for (Int32 i = 0; i < ind.Length / 3; i++)
            {
                // Flattens one row of the array into a triple so the loop below can work through a
                // plain list.
                ls.Add(new string[] { ind[i, 0], ind[i, 1], ind[i, 2] });
            }

            // The command is created anew for each query, while the one connection is shared by
            // every check and every CREATE INDEX.
            MySqlCommand com = null;
            MySqlConnection conn = new MySqlConnection(connect);

            string query = "";
            Int32 ile = 0;

            // When the connection cannot be opened, no index is checked, but the Close further
            // down still runs.
            if (cv_proc.SafeOpen(conn))
            {
                for (Int32 i = 0; i < ls.Count; i++)
                {
                    // sind[0] is the table, sind[1] is the index name and sind[2] is the column
                    // text.
                    string[] sind = ls[i];

                    // STATISTICS holds one row per column of an index, so CV_TBK1 with its two
                    // columns counts 2. Only a count of exactly 0 leads to creation.
                    query = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.STATISTICS ";
                    query += "WHERE table_schema=@schema AND table_name=@table AND index_name=@index";
                    try
                    {
                        com = new MySqlCommand(query, conn);
                        // Limiting the count to the connected schema keeps same-named tables in
                        // other databases on the server from counting as matches.
                        com.Parameters.AddWithValue("@schema", db.Database);
                        com.Parameters.AddWithValue("@table", sind[0]);
                        com.Parameters.AddWithValue("@index", sind[1]);
                    }
                    catch (Exception ex)
                    {
                        // Reports the error and then goes on, so the execution step below still
                        // runs.
                        MessageBox.Show("com: " + ex.Message.ToString());
                    }

                    // The -1 sentinel means a failed count query is not taken as "missing", so no
                    // CREATE INDEX is tried for that entry.
                    ile = -1;

                    try
                    {
                        // COUNT(*) comes back as a 64-bit number, and Convert.ToInt32 turns it
                        // into the int used in the comparison.
                        ile = Convert.ToInt32(com.ExecuteScalar());
                    }
                    catch
                    {
                    }
                    ////////////////dob ind
                    if (ile == 0)
                    {
                        // Index, table and column names cannot be passed as parameters, so the
                        // statement is put together as text, for example "CREATE INDEX CV_TBK1 ON
                        // CV_TBK (waluta DESC, data DESC)".
                        query = "CREATE INDEX " + sind[1] + " ON " + sind[0] + " (" + sind[2] + ")";
                        com = new MySqlCommand(query, conn);
                        try
                        {
                            com.ExecuteNonQuery();
                        }
                        catch
                        {
                            // Shows the exact statement that failed, and the loop goes on with the
                            // next index.
                            MessageBox.Show("Error: " + query);
                        }
                    }
                }
            }
            try
            {
                // Runs whether or not the open succeeded; any error from closing is ignored.
                conn.Close();
            }
            catch
            {
            }
        }

				
        /// <summary>
        /// Returns the definition of every column of the parameter table as rows of four strings:
        /// column name, SQL type, the constraint text, and the starting value stored as text.
        /// </summary>
        public static string[,] lista_parametrow()
        {
            // cv_proc.tx_rodo("STN") is called once for each of the six texts, and each call is
            // indexed 0 to 5, so the array it returns needs at least six entries.
            string warunki =cv_proc.tx_rodo("STN")[0];
            string danagosp= cv_proc.tx_rodo("STN")[1];
            string danaprac = cv_proc.tx_rodo("STN")[2];

            // Items 3 and 4 become the starting values of zgoda_Z1 and zgoda_Z2.
            string rodzice = cv_proc.tx_rodo("STN")[3];
            string wyprawka = cv_proc.tx_rodo("STN")[4];

            // Item 5 becomes the starting value of info_RODO.
            string informacja = cv_proc.tx_rodo("STN")[5];

            // Rows of type text and datetime have an empty third column, so no DEFAULT clause
            // comes with them. All starting values are strings, even for the int column kod ("0")
            // and for the datetime columns (""). The color_1 to color_9 values use the "R;G;B"
            // form that set_color reads, so color_4 "255;192;0" gives red 255, green 192, blue 0.
            string[,] pusty_parametr =
{
{"kod",				"int",			"NOT NULL DEFAULT 0" ,	"0" },
{"has_dl",			"varchar(3)",   "DEFAULT ''" ,			"1" },
{"has_days",		"varchar(3)"   ,"DEFAULT ''" ,			"0" },
{"line_kod_podmiotu","varchar(5)" 	   ,"DEFAULT ''" ,			"0"           },
{"line_adr1",			"varchar(200)"	,"DEFAULT ''" ,			"demo"},
{"line_adr2",			"varchar(200)"	,"DEFAULT ''" ,			"demo"			},
{"line_adr3",			"varchar(200)"	,"DEFAULT ''" ,			"demo"				},
{"line_adr4",			"varchar(200)"	,"DEFAULT ''" ,			""				},
{"line_nip",			"varchar(50)"	,"DEFAULT ''" ,			"111-11-11-111"},
{"line_ksef_token",			"varchar(200)"	,"DEFAULT ''" ,			""},
{"line_nip_prefix",		"varchar(2)"    ,"DEFAULT ''" ,			""    },
{"line_regon",			"varchar(50)"	,"DEFAULT ''" ,			"123456789"},
{"line_urzad",			"varchar(50)"	,"DEFAULT ''" ,			"1234"},
{"line_wojewodztwo",	"varchar(50)"	,"DEFAULT ''" ,			"Mazowieckie"},
{"line_powiat",			"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_gmina",			"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_ulica",			"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_nrdomu",			"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_nrlokalu",		"varchar(50)"	,"DEFAULT ''" ,			""        },
{"line_miejscowosc",	"varchar(50)"	,"DEFAULT ''" ,			"Warszawa"},
{"line_kodpocztowy",	"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_poczta",			"varchar(50)"	,"DEFAULT ''" ,			""},
{"line_email",			"varchar(60)"	,"DEFAULT ''" ,			"alamakota@demo.pl"},
{"line_telefon",		"varchar(20)"	,"DEFAULT ''" ,			""},
{"line_podmiot",		"varchar(1)"	   ,"DEFAULT ''" ,			"P"    },
{"line_imie",			"varchar(20)"	,"DEFAULT ''" ,			"Pchła"    },
{"line_nazwisko",		"varchar(20)"	,"DEFAULT ''" ,			"Szachrajka"    },
{"line_data_ur",		"varchar(10)"	,"DEFAULT ''" ,			"1900-01-01"    },
{"line_BDO",			"varchar(20)"	,"DEFAULT ''" ,			""},
{"left_marg",			"varchar(2)"	,"DEFAULT ''" ,			"5"},
{"wersja",				"varchar(10)"	,"DEFAULT ''" ,			""},
{"oddzial",				"varchar(5)"	,"DEFAULT ''" ,			"1"},
{"opis_dod",			"varchar(3)"	,"DEFAULT ''" ,			"KOR"},
{"use_dod",				"varchar(3)"	,"DEFAULT ''" ,			"KOR"},
{"sq_name",				"varchar(200)"	,"DEFAULT ''" ,			"adres_serwera"},
{"sq_port",				"varchar(10)"	,"DEFAULT ''" ,			""},
{"sq_baza",				"varchar(200)"	,"DEFAULT ''" ,			"nazwa_bazy"},
{"sq_user",				"varchar(200)"	,"DEFAULT ''" ,			"login"},
{"sq_pass",				"varchar(200)"	,"DEFAULT ''" ,			"haslo"},
{"sq_name_bis",			"varchar(200)"	,"DEFAULT ''" ,			"adres_serwera"},
{"sq_port_bis",			"varchar(10)"	,"DEFAULT ''" ,			""},
{"sq_baza_bis",			"varchar(200)"	,"DEFAULT ''" ,		    "nazwa_bazy_bis"},
{"sq_user_bis",			"varchar(200)"	,"DEFAULT ''" ,			"login"},
{"sq_pass_bis",			"varchar(200)"	,"DEFAULT ''" ,			"haslo"},
{"line_konto_PLN",		"varchar(100)"	,"DEFAULT ''" ,			"00 0000 0000 0000 0000 0000 0000"},
{"line_swift_PLN",		"varchar(11)"	,"DEFAULT ''" ,			""},
{"line_konto_EUR",		"varchar(100)"	,"DEFAULT ''" ,			"00 0000 0000 0000 0000 0000 0000"},
{"line_swift_EUR",		"varchar(11)"	,"DEFAULT ''" ,			""},
{"line_konto_USD",		"varchar(100)"	,"DEFAULT ''" ,			"00 0000 0000 0000 0000 0000 0000"},
{"line_swift_USD",		"varchar(11)"	,"DEFAULT ''" ,			""},
{"line_VAT_PLN",		"varchar(100)"	,"DEFAULT ''" ,			"00 0000 0000 0000 0000 0000 0000"},
{"line_swift_VAT_PLN",	"varchar(11)"	,"DEFAULT ''" ,			""},
{"line_num",			"varchar(4)"	,"DEFAULT ''" ,			""},
{"shadow",				"varchar(1)"	,"DEFAULT ''" ,			"2"},
{"font",				"varchar(1)"	,"DEFAULT ''" ,			"0"},
{"tryb_spec",			"varchar(3)"	,"DEFAULT ''" ,			""},
{"typ_SRV",				"varchar(1)"	,"DEFAULT ''" ,			"K"},
{"use_PDF",				"varchar(3)"	,"DEFAULT ''" ,			"TAK"},
{"use_KSeF",			"varchar(1)"	,"DEFAULT ''" ,			"N"    },
{"tryb_ksef_token",		"varchar(1)"	,"DEFAULT ''" ,			"N"},
{"send_KSeF",			"varchar(3)"	,"DEFAULT ''" ,			"NIE" },
{"br_adresat0",			"varchar(100)"	,"DEFAULT ''" , ""},								
{"br_login0",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_pass_main",		"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_adresat1",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_adresat2",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_adresat3",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_nadawca",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_smtp",				"varchar(100)"	,"DEFAULT ''" , ""},                  
{"br_s_port",			"varchar(10)"	,"DEFAULT ''" , ""},                  
{"br_pop",				"varchar(100)"	,"DEFAULT ''" , ""},                  
{"br_p_port",			"varchar(10)"	,"DEFAULT ''" , ""},                  
{"br_ssl",				"varchar(3)"	,"DEFAULT ''" , ""},                  
{"br_password",			"varchar(100)"	,"DEFAULT ''" , ""},                         
{"br_blok",				"text"			,"" , ""},                                          
{"post_server",			"varchar(100)"	,"DEFAULT ''" , ""},                 
{"post_port",			"varchar(10)"	,"DEFAULT ''" , ""},                 
{"post_server2",		"varchar(100)"	,"DEFAULT ''" , ""},                 
{"post_port2",			"varchar(10)"	,"DEFAULT ''" , ""},                 
{"post_SSL",			"varchar(3)"	,"DEFAULT ''" , ""},                 
{"post_user",			"varchar(100)"	,"DEFAULT ''" , ""},                 
{"post_pass",			"varchar(100)"	,"DEFAULT ''" , ""},                 
{"post_deliv",			"varchar(3)"	,"DEFAULT ''" , ""},                           
{"foot_line1",			"varchar(150)"	,"DEFAULT ''" , ""},                 
{"foot_line2",			"varchar(150)"	,"DEFAULT ''" , ""},                 
{"foot_line3",			"varchar(150)"	,"DEFAULT ''" , ""},                 
{"foot_tel1",			"varchar(50)"	,"DEFAULT ''" , ""},                 
{"foot_tel2",			"varchar(50)"	,"DEFAULT ''" , ""},                 
{"foot_fax",			"varchar(50)"	,"DEFAULT ''" , ""},                 
{"foot_www",			"varchar(100)"	,"DEFAULT ''" , ""},                
{"sub_line",			"varchar(50)"	,"DEFAULT ''" , ""},                     
{"faksymile",			"text"			,"" , ""},                                          
{"mail_foot",			"text"			,"" , ""},                                          
{"adresaci_fak",		"varchar(100)"	,"DEFAULT ''" , ""},                                       
{"logo",				"text"			,"" , ""},                                          
{"logo_tmp",			"text"			,"" , ""},                                          
{"logo_firma",			"text"			,"" , ""},                                          
{"ows",					"text"			,"" , ""},                                          
{"help",				"text"			,"" , ""},                                          
{"stopka1",				"varchar(10)"	,"DEFAULT ''" , ""},                 
{"stopka2",				"varchar(200)"	,"DEFAULT ''" , ""},                 
{"blok_SMS",			"text"			,"" , ""},                                          
{"tresc_SMS",			"text"			,"" , ""},                                          
{"ftp_server",			"varchar(100)"	,"DEFAULT ''" , ""},                 
{"ftp_user",			"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_pass",			"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_folder",			"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_serv_exp",		"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_user_exp",		"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_pass_exp",		"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_fol_exp",			"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_www_name",		"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_fol_imp",			"varchar(100)"	,"DEFAULT ''" , ""},
{"ftp_del_dni",			"varchar(3)"	,"DEFAULT ''" , ""},
{"ftp_format",			"varchar(1)"	,"DEFAULT ''" , ""},
{"waluta_0",			"varchar(3)"	,"DEFAULT ''" , "PLN"},
{"waluta_1",			"varchar(3)"	,"DEFAULT ''" , "EUR"},
{"waluta_2",			"varchar(3)"	,"DEFAULT ''" , "USD"},
{"waluta_3",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_4",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_5",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_6",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_7",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_8",			"varchar(3)"	,"DEFAULT ''" , ""},                         
{"waluta_9",			"varchar(3)"	,"DEFAULT ''" , ""},                                                     
{"konto_PLN",			"varchar(100)"	,"DEFAULT ''" , "00 0000 0000 0000 0000 0000 0000"},                 
{"swift_PLN",			"varchar(11)"	,"DEFAULT ''" , ""},                                 
{"konto_EUR",			"varchar(100)"	,"DEFAULT ''" , "00 0000 0000 0000 0000 0000 0000"},                         
{"swift_EUR",			"varchar(11)"	,"DEFAULT ''" , ""},                                 
{"konto_USD",			"varchar(100)"	,"DEFAULT ''" , "00 0000 0000 0000 0000 0000 0000"},                         
{"swift_USD",			"varchar(11)"	,"DEFAULT ''" , ""},                                 
{"konto_VAT",			"varchar(100)"	,"DEFAULT ''" , "00 0000 0000 0000 0000 0000 0000"},                         
{"swift_VAT",			"varchar(11)"	,"DEFAULT ''" , ""},                                 
{"timer_crm",			"varchar(3)"	,"DEFAULT ''" , ""},
{"timer_cht",			"varchar(3)"	,"DEFAULT ''" , ""},
{"kom_start",			"varchar(3)"	,"DEFAULT ''" , "NIE"},
{"zgoda_A",				"text"			,"" , warunki},
{"zgoda_B",				"text"			,"" , danagosp},
{"zgoda_C",				"text"			,"" , danaprac},
{"zgoda_Z1",			"text"			,"" , rodzice},
{"zgoda_Z2",			"text"			,"" , wyprawka},
{"info_RODO",			"text"			,"" , informacja},
{"color_1",				"varchar(20)"	,"DEFAULT ''" , "255;255;0"},
{"color_2",				"varchar(20)"	,"DEFAULT ''" , "0;255;255"},
{"color_3",				"varchar(20)"	,"DEFAULT ''" , "255;228;196"},
{"color_4",				"varchar(20)"	,"DEFAULT ''" , "255;192;0"},
{"color_5",				"varchar(20)"	,"DEFAULT ''" , "255;127;80"},
{"color_6",				"varchar(20)"	,"DEFAULT ''" , "173;255;47"},
{"color_7",				"varchar(20)"	,"DEFAULT ''" , "255;182;193"},
{"color_8",				"varchar(20)"	,"DEFAULT ''" , "135;206;250"},
{"color_9",				"varchar(20)"	,"DEFAULT ''" , "238;130;238"},
{"color_1n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko A"},
{"color_2n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko B"},
{"color_3n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko C"},
{"color_4n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko D"},
{"color_5n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko E"},
{"color_6n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko F"},
{"color_7n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko G"},
{"color_8n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko H"},
{"color_9n",			"varchar(60)"	,"DEFAULT ''" , "Stanowisko I"},
{"client_id",			"varchar(100)",	"DEFAULT ''" , ""},
{"client_secret",		"varchar(100)",	"DEFAULT ''" , ""},
{"temp_pth",			"varchar(150)"	,"DEFAULT ''", "c:\\temp_cv"},
{"fisk_pth",			"varchar(150)"	,"DEFAULT ''", "c:\\"},
{"fullrow",				"varchar(1)"	,"DEFAULT ''","T"},

{"grafik",				"varchar(1)"	,"DEFAULT ''","" },
{"graf_mies",			"varchar(2)"	,"DEFAULT ''","12" },
{"del_male",			"varchar(3)"	,"DEFAULT ''","NIE" },
{"set_chri",			"varchar(3)"	,"DEFAULT ''","TAK" },
{"set_east",			"varchar(3)"	,"DEFAULT ''","TAK" },
{"hour_hgh",			"varchar(3)"	,"DEFAULT ''","60" },
{"panel_wdh",			"varchar(3)"	,"DEFAULT ''","200" },
{"day_start",			"varchar(5)"	,"DEFAULT ''","07:00" },
{"day_stop",			"varchar(5)"	,"DEFAULT ''","20:00" },
{"printer_1",			"varchar(50)"	,"DEFAULT ''","brak" },
{"printer_2",			"varchar(50)"	,"DEFAULT ''","brak" },
{"printer_3",			"varchar(50)"	,"DEFAULT ''","brak" },
{"printer_4",			"varchar(50)"	,"DEFAULT ''","brak" },
{"printer_5",			"varchar(50)"	,"DEFAULT ''","brak" },
{"printer_6",			"varchar(50)"	,"DEFAULT ''","brak" },
{"pom_orgp",			"varchar(3)"	,"DEFAULT ''","NIE" },
{"use_duplex",			"varchar(3)"	,"DEFAULT ''","NIE" },

{"attach_0",			"varchar(10)"	,"DEFAULT ''","PDF" },
{"attach_1",			"varchar(10)"	,"DEFAULT ''","XLS" },
{"attach_2",			"varchar(10)"	,"DEFAULT ''","DOC" },
{"attach_3",			"varchar(10)"	,"DEFAULT ''","XLSX"},
{"attach_4",			"varchar(10)"	,"DEFAULT ''","DOCX"},
{"attach_5",			"varchar(10)"	,"DEFAULT ''","JPG" },
{"attach_6",			"varchar(10)"	,"DEFAULT ''","PNG" },
{"attach_7",			"varchar(10)"	,"DEFAULT ''","BMP" },
{"attach_8",			"varchar(10)"	,"DEFAULT ''","" },
{"attach_9",			"varchar(10)"	,"DEFAULT ''","" },
							   
{"time_img",			"datetime"		,""			,"" },
{"time_rej",			"datetime"		,""			,"" },
{"time_upd",			"datetime"		,""			,"" }

};

            // Each call builds a new array, so a caller that changes it does not affect later
            // calls.
            return pusty_parametr;


        }

        /// <summary>
        /// Reversible encryption of passwords, tokens and server settings to Base64. Triple DES in
        /// ECB mode, so the same text and key always give the same cipher text (check_user
        /// compares them) and a password fits the varchar(40) haslo column. With useHashing the key
        /// is the MD5 of the given text.
        /// </summary>
        public static string Encrypt(string text, bool useHashing, string key)
        {
            // Turning the text into UTF-8 bytes lets characters outside ASCII survive the round
            // trip through Decrypt.
            byte[] dane = Encoding.UTF8.GetBytes(text);
            using (TripleDESCryptoServiceProvider des = szyfr(useHashing, key))
            {
                // PKCS7 padding fills the data up to a whole number of 8-byte blocks. A 5-byte
                // text gives 8 bytes and 12 Base64 characters, while an 8-byte text gets a full
                // block of padding and gives 16 bytes and 24 characters.
                byte[] wynik = des.CreateEncryptor().TransformFinalBlock(dane, 0, dane.Length);
                return Convert.ToBase64String(wynik);
            }
        }

        /// <summary>
        /// Reverses Encrypt; a text that is not its cipher text under that key comes back empty.
        /// </summary>
        public static string Decrypt(string text, bool useHashing, string key)
        {
            try
            {
                // Input that is not valid Base64 throws here, and the catch below turns that into
                // "".
                byte[] dane = Convert.FromBase64String(text);
                using (TripleDESCryptoServiceProvider des = szyfr(useHashing, key))
                {
                    // A wrong key normally spoils the PKCS7 padding, which throws and also ends in
                    // "".
                    byte[] wynik = des.CreateDecryptor().TransformFinalBlock(dane, 0, dane.Length);
                    return Encoding.UTF8.GetString(wynik);
                }
            }
            catch
            {
                // Any failure comes back as an empty string, so a caller cannot tell bad input
                // apart from an encrypted empty text.
                return "";
            }
        }

        /// <summary>
        /// Builds the Triple DES provider that Encrypt and Decrypt use. Each caller disposes it
        /// with using, and that pairing is what ties the two methods to the same key handling.
        /// </summary>
        private static TripleDESCryptoServiceProvider szyfr(bool useHashing, string key)
        {
            // Without hashing, the UTF-8 bytes of the key are used as they are, so they must be 16
            // or 24 bytes long. Any other length throws when Key is set; Encrypt passes that
            // exception on, and Decrypt catches it and returns "".
            byte[] klucz = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    // MD5 always gives 16 bytes, which is a valid Triple DES key length whatever
                    // the length of the key text.
                    klucz = md5.ComputeHash(klucz);
                }
            }
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = klucz;
            // ECB uses no IV, so the cipher text alone is enough for Decrypt, with nothing else to
            // store.
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        /// <summary>
        /// The property of the first WMI object of the class, or "" when it can't be read.
        /// </summary>
        public static string getManagementInfo(string wmiClass, string property)
        {
            try
            {
                // The WQL query is built from the two arguments, so the property name must be
                // valid in that class or Get throws and the result is "".
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    // The return inside the loop ends the search at the first object found; when
                    // there is none, execution falls through to the empty result.
                    foreach (ManagementObject mo in mos.Get())
                    {
                        // A property whose value is null makes ToString throw, and the catch turns
                        // that into "".
                        return mo[property].ToString();
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Sets the form's background from the "R;G;B" setting color_n; a bad value keeps the
        /// colour.
        /// </summary>
        public static void set_color(string system, Form f, DataRow rkp, int n)
        {
            try
            {
                // The row must have a column named color_ followed by n, for example color_3 for n
                // = 3. A value with fewer than three parts fails on the index and leaves the
                // colour unchanged.
                string[] rgb = rkp["color_" + n.ToString()].ToString().Split(';');
                // Parts outside 0 to 255, or parts that are not numbers, throw in Convert or
                // FromArgb and are swallowed by the catch below.
                f.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
            }
            catch
            {
            }
        }


    }
}
