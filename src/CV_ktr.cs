/*
 * Holds one record as public fields with fixed starting values, so a new object can be read before
 * anything is assigned. Besides the flat fields it owns a DataTable, tab_ktk, laid out by
 * def_ktk_table, and two parallel groups of ktk_ fields, the second marked by a 2 suffix. The
 * class has no logic beyond building that table.
 */
using System;

namespace CV_REJESTR
{
    public class CV_ktr
    {
        /// <summary>
        /// All int fields start at 0, so an unassigned value cannot be told apart from an explicit
        /// 0.
        /// </summary>
        public int kod = 0;
        public int platnik = 0;
        public int id = 0;
        public int vip = 0;
        public int prac_blk = 0;
        public int odz_blk = 0;
        public int ktk_id = 0;
        public int ktk_id2 = 0;
        public int pracownik = 0;
        /// <summary>
        /// Builds an empty table with twelve typed columns. Because the tab_ktk initializer calls
        /// it, each new CV_ktr gets its own table, not a shared one. Rows added later must match
        /// these types, for example DateTime or DBNull for data_ur and time_rej, and int for the
        /// two id columns.
        /// </summary>
        static System.Data.DataTable def_ktk_table()
        {
            var tab = new System.Data.DataTable
            {
                Columns = {
                    { "cv_ktk_id", typeof(int) },
                    { "kod", typeof(int) },
                    { "imie", typeof(string) },
                    { "nazwisko", typeof(string) },
                    { "kod_poczt", typeof(string) },
                    { "miasto", typeof(string) },
                    { "adres", typeof(string) },
                    { "telefon", typeof(string) },
                    { "komorka", typeof(string) },
                    { "email", typeof(string) },
                    { "data_ur", typeof(DateTime) },
                    { "time_rej", typeof(DateTime) }
                }
            };
            return tab;
        }
        public string typ = "";
        public string nazwa = "";
        public string nazwa_1 = "";
        public string nazwa_2 = "";
        public string nazwa_3 = "";
        public string nazwa_4 = "";
        public string adres_dod = "";
        public string nip = "";
        public string nip_0 = "";
        public string regon = "";
        public string pesel = "";
        public string kod_bis = "";
        public string status_VAT = "";
        public string ask_v_ID = "";
        public string ask_v_data = "";
        public string konto_ok = "";
        public string ask_k_ID = "";
        public string ask_k_data = "";
        public string archiw = "";
        public string zgoda_A = "";
        public string zgoda_B = "";
        public string zgoda_C = "";
        public string status_np = "";
        public string konto_ban = "";
        public string swift_ban = "";
        public string nazwa_ban = "";
        public string info = "";
        public System.Data.DataTable tab_ktk = def_ktk_table();
        public string blokada = "";
        /// <summary>
        /// Most date fields start at DateTime.MinValue, but ktk_data_ur and data_kon do not, so a
        /// test for an unset date must compare with the default of that field.
        /// </summary>
        public DateTime time_blk = DateTime.MinValue;
        public DateTime data_opr = DateTime.MinValue;
        public string system_opr = "";
        public string branza = "";
        public string ktk_imie="";
        public string ktk_nazwisko="";
        public string ktk_komorka="";
        public string ktk_email="";
        public string ktk_dw_num="";
        public DateTime ktk_dw_dat=DateTime.MinValue;
        /// <summary>
        /// Starts at a fixed date instead of DateTime.MinValue, so a MinValue check will not treat
        /// an unassigned ktk_data_ur as empty.
        /// </summary>
        public DateTime ktk_data_ur=new DateTime(1899,12,31);
        public DateTime ktk_time_rej=DateTime.MinValue;
        public string ktk_komorka_0=""; 
        public string ktk_zgoda_A="";
        public string ktk_zgoda_B="";
        public string ktk_zgoda_C="";
        public string ktk_zgoda_T=""; 
        public string ktk_zgoda_S="" ;
        public string ktk_zgoda_E="";
        public string ktk_zgoda_P="";  
        public string ktk_typ_zgody="";
        /// <summary>
        /// Starts as an empty ZGODA element rather than an empty string, and ktk_sys_zgody starts
        /// with a non-empty code, so both carry a value even when nothing is assigned.
        /// </summary>
        public string ktk_tresc_zgody= "<ZGODA></ZGODA>";
        public string ktk_sys_zgody= "CRD";
        public DateTime ktk_zgoda_rej=DateTime.MinValue;
        public DateTime ktk_zgoda_drk=DateTime.MinValue;
        public string ktk_fak = "";
        public string ktk_wez = "";
        /// <summary>
        /// These repeat names from the first ktk_ group with a 2 suffix and have the same empty
        /// defaults; only some first-group fields have a counterpart here.
        /// </summary>
        public string ktk_imie2 = "";
        public string ktk_nazwisko2 = "";
        public string ktk_komorka2 = "";
        public string ktk_email2 = "";
        public string ktk_dw_num2 = "";
        public DateTime ktk_dw_dat2 = DateTime.MinValue;
        public DateTime ktk_time_rej2 = DateTime.MinValue;
        public string ktk_zgoda_T2 = "";
        public string ktk_zgoda_S2 = "";
        public string ktk_zgoda_E2 = "";
        public string ktk_zgoda_P2 = "";
        public string fakt_send = "";
        /// <summary>
        /// Together with data_kon this starts as the widest span, MinValue to MaxValue, so any
        /// DateTime d satisfies data_pocz &lt;= d &lt;= data_kon until the span is narrowed.
        /// </summary>
        public DateTime data_pocz = DateTime.MinValue;
        public DateTime data_kon = DateTime.MaxValue; 
    }
    
}
