/*
 * Lets the user browse stored exchange rates per currency and pull new ones from the NBP web API
 * into the MySQL table CV_TBK. The constructor builds a panel of currency buttons; clicking one
 * sets ak_wl, and ref_grid reloads that currency's rows into grid_1. The refresh links call
 * ref_kurs, which picks a start date, downloads table A and then table C as XML, and hands each to
 * read_tabele to insert or update one row per date and currency. ref_kurs and ref_grid each open
 * the shared connection sc and close it when done, and read_tabele works on it while ref_kurs
 * holds it open. In mode "A" the form downloads on activation and closes itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net;
using System.Xml;

namespace CV_REJESTR
{
    public partial class tab_kur : Form
    {
        private int ilms;
        /// <summary>
        /// Opening it when it is already open throws, so each opener wraps Open in an empty catch
        /// and checks State afterwards instead.
        /// </summary>
        private MySqlConnection sc;
        /// <summary>
        /// Fixed pool of 48 buttons, laid out as 3 columns of 16; only the first 37, one per row of
        /// waluty, get a currency.
        /// </summary>
        private Button[] guziki = new Button[48];
        /// <summary>
        /// One tooltip per button, but only currency buttons get tooltip text.
        /// </summary>
        private ToolTip[] wal_info = new ToolTip[48];
        private string cs = "";
        /// <summary>
        /// Currency whose rows ref_grid shows; it starts as EUR and becomes the Text of the clicked
        /// button, so a "---" button sets it to "---" and the grid comes up empty.
        /// </summary>
        private string ak_wl = "";
        /// <summary>
        /// Rows of code and display name; row order is button order, filling the first column top
        /// to bottom, then the second, then the third.
        /// </summary>
        private string[,] waluty = new string[,] {
            { "THB", "bat (Tajlandia)"},
            { "USD", "dolar amerykański"},
            { "AUD", "dolar australijski"},
            { "HKD", "dolar Hongkongu"},
            { "CAD", "dolar kanadyjski"},
            { "NZD", "dolar nowozelandzki"},
            { "EUR", "euro" },
            { "HUF", "forint (Węgry)" },
            { "CHF", "frank szwajcarski"},
            { "GBP", "funt szterling"},
            { "UAH", "hrywna (Ukraina)"},
            { "JPY", "jen (Japonia)"},
            { "CZK", "korona czeska"},
            { "DKK", "korona duńska"},
            { "ISK", "korona islandzka"},
            { "NOK", "korona norweska"},
            { "SEK", "korona szwedzka"},
            { "HRK", "kuna chorwacka"},
            { "RON", "lej rumuński"},
            { "BGN", "lew bułgarski"},
            { "TRY", "lira turecka"},
            { "ILS", "nowy szekel izraelski"},
            { "CLP", "peso chilijskie"},
            { "PHP", "peso filipińskie"},
            { "MXN", "peso meksykańskie"},
            { "ZAR", "rand (RPA)"},
            { "BRL", "real brazylijski"},
            { "MYR", "ringgit malezyjski"},
            { "RUB", "rubel rosyjski"},
            { "IDR", "rupia (Indonezja)"},
            { "INR", "rupia indyjska"},
            { "KRW", "won (Korea Płd.)"},
            { "CNY", "yuan renminbi (Chiny)"},
            { "XDR", "SDR (MFW)"},
            { "PLN", "polski złoty"},
            { "EUC", "euro, kurs ręczny"},
            { "EUM", "euro, kurs ręczny"}
        };

        /// <summary>
        /// trb goes into the static tryb, so the most recently constructed form sets the mode for
        /// every instance; "A" makes the form download and close on activation.
        /// </summary>
        public tab_kur(string css, String trb)
        {
            InitializeComponent();
            cs = css;
            sc = new MySqlConnection(cs);
            tryb = trb;
            lab_wal.Text = "";
            l_wal.Text = "";
            l_krs.Text = "";
            l_tab.Text = "";
            l_dat.Text = "";
            // Length of a two-dimensional array counts every element, so 37 rows × 2 columns = 74,
            // halved to 37 currencies.
            Int32 il_wl = waluty.Length / 2;
            // definiujemy przycisk wylboru waluty
            Int32 sz_gz = 45;
            // 3 × (45 + 10) = 165 pixels holds three 45-pixel buttons spaced 50 apart; the panel
            // is pinned to the right edge and the grid gets the remaining width less a 10-pixel
            // gap.
            pn_baza.Width = 3 * (sz_gz + 10);
            pn_baza.Left = this.Width - pn_baza.Width;
            grid_1.Width = this.Width - pn_baza.Width - 10;
            Int32 ik = 0, ky = 0, kx = 0;
            // i is the column and j the row, so ik runs down each column: 0–15 fill column 1,
            // 16–31 column 2, 32–47 column 3; for example ik 17 lands at Left 50, Top 25.
            for (int i = 1; i < 4; i++)
                for (int j = 1; j < 17; j++)
                {
                    guziki[ik] = new Button();
                    guziki[ik].Name = "bt_" + (ik + 1).ToString("00");
                    pn_baza.Controls.Add(guziki[ik]);
                    // A 25-pixel step with 23-pixel buttons leaves a 2-pixel gap between rows.
                    guziki[ik].Top = ky + (j - 1) * 25;
                    guziki[ik].Left = kx + (i - 1) * (sz_gz + 5);
                    guziki[ik].Height = 23;
                    guziki[ik].Width = sz_gz;
                    guziki[ik].FlatStyle = FlatStyle.Flat;
                    // Every button, the "---" fillers included, goes to the same handler, which
                    // takes the currency from the button's Text.
                    guziki[ik].Click += new EventHandler(tab_kur_Click);
                    wal_info[ik] = new ToolTip();
                    if (ik < il_wl)
                    {
                        string wl_sk = waluty[ik, 0];
                        // oznaczamy najcześciej uzywane czerwonym
                        if ("EUR,USD,GBP,CHF".Contains(wl_sk))
                            guziki[ik].ForeColor = System.Drawing.Color.Red;
                        // PLN, EUC and EUM are grayed; codes in neither list keep the default
                        // color.
                        if ("EUC,EUM,PLN".Contains(wl_sk))
                            guziki[ik].ForeColor = System.Drawing.Color.DarkGray;
                        guziki[ik].Text = wl_sk;
                        // The click handler reads Text, not Tag.
                        guziki[ik].Tag = waluty[ik, 0];
                        wal_info[ik].SetToolTip(guziki[ik], waluty[ik, 1]);
                    }
                    else
                    {
                        // Slots 37 to 47 get no Tag and no tooltip text.
                        guziki[ik].Text = "---";
                    }
                    guziki[ik].Visible = true;
                    ik++;
                }
            ak_wl = "EUR";
            // Mono drops the generated columns when the handle is made after the binding.
            IntPtr hnd = grid_1.Handle;
            // Shows EUR rows on opening; if the database can't be reached the grid is left
            // unbound.
            ref_grid();
        }

        /// <summary>
        /// Activated fires whenever the form gains focus, but in mode "A" the form closes right
        /// after the first download.
        /// </summary>
        private void tab_kur_Activated(object sender, EventArgs e)
        {
            DateTime dt_dis = System.DateTime.Now.Date;
            if (tryb == "A")
            {
                this.Refresh();
                // Passing 0 lets ref_kurs derive the start date from the newest stored EUR row.
                ref_kurs(dt_dis, 0);
                this.Close();
            }

        }

        private void tab_kur_Click(object sender, EventArgs e)
        {
            lab_wal.Text = "czekaj...";
            // Repainted at once because the query below runs on the UI thread and would otherwise
            // hold back the "czekaj..." text.
            lab_wal.Refresh();
            String wal = ((Button)sender).Text;
            ak_wl = wal;
            ref_grid();
            lab_wal.Text = wal;
            lab_wal.Refresh();
            // The manual rate box, its label and the save button appear only for EUC and EUM and
            // are hidden again for any other code.
            lab_kurs.Visible = "EUC,EUM".Contains(wal);
            tb_kurs.Visible = "EUC,EUM".Contains(wal);
            bt_save.Visible = "EUC,EUM".Contains(wal);
            lab_kurs.Text = "Kurs: " + wal + " na wczoraj";
        }

        private void bt_save_Click(object sender, EventArgs e)
        {

        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lab_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // odswiezenie 3 miesięcy plus dodatkowo 1 lub 2...
            DateTime dt_dis = System.DateTime.Now.Date;
            // ref_kurs closes the connection before returning, so ref_grid can reopen it and shows
            // the rows just stored.
            ref_kurs(dt_dis, 0);
            ref_grid();
        }

        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // odswiezenie 3 miesięcy plus dodatkowo 1 lub 2...
            DateTime dt_dis = System.DateTime.Now.Date;
            // 1 asks for one month back from today instead of the gap since the last stored EUR
            // date.
            ref_kurs(dt_dis, 1);
            ref_grid();
        }

        private void ref_kurs(DateTime dt, int ilm)
        {
            MySqlCommand com_sql = null;
            // Values above 3 become 3; a negative value skips both the month shift and the EUR
            // check below, so skd stays at dt and, with dt being today, nothing is downloaded.
            if (ilm > 3) ilm = 3;
            DateTime skd;
            skd = dt;
            if (ilm > 0) skd = dt.AddMonths(-ilm);
            bool stan = true;
            try
            {
                sc.Open();
            } catch { }
            if(sc.State == ConnectionState.Open)
            {
                // Only the ilm 0 case reads the database to choose the start; ilm 1 to 3 keeps the
                // month offset computed above.
                if (ilm == 0)
                {
                    com_sql = new MySqlCommand("SELECT COUNT(*) FROM CV_TBK WHERE waluta='EUR'", sc);
                    Int32 il = -1;
                    try
                    {
                        il = Convert.ToInt32(com_sql.ExecuteScalar());
                    }
                    catch { stan = false; }
                    // il stays -1 when the count fails; stan is then false and nothing is
                    // downloaded whichever branch runs.
                    if (il == 0)
                    {
                        // baza pusta na kurs, wczytujemy 3 miesiace
                        skd = dt.AddDays(-90);
                    }
                    else
                    {
                        // baza niepusta
                        com_sql = new MySqlCommand("SELECT IFNULL(data,'1900-01-01') FROM CV_TBK WHERE waluta='EUR' ORDER BY data DESC LIMIT 1", sc);
                        // Fallback start used only if the query below fails, in which case stan is
                        // false anyway.
                        DateTime dt_on = System.DateTime.Now.AddDays(-90);
                        try
                        {
                            dt_on = Convert.ToDateTime(com_sql.ExecuteScalar());
                        }
                        catch { stan = false; }
                        // Worked example: newest EUR row 120 days old gives a start 90 days back;
                        // 5 days old gives a start at that row's date, so that date is read again
                        // and read_tabele updates its existing rows.
                        if ((dt - dt_on).TotalDays > 90)
                        {
                            // więcej niż 3 miesiące, bierzemy 3 miesiące wstecz
                            skd = dt.AddDays(-90);
                        }
                        else if (ilm > 0)
                        {
                            // zadano rozszerzenie
                            // rozszerzamy o ilm miesiące
                            skd = dt.AddMonths(-ilm);
                        }
                        else
                        {
                            skd = dt_on;
                        }
                    }
                }
                if (stan)
                {
                    // When the newest EUR row is dated today the start equals today and no
                    // download happens.
                    if (skd.Date != System.DateTime.Now.Date)
                    {
                        String sx = "";
                        Uri adres;
                        // kurs średni
                        sx = "";
                        // The service takes its dates as yyyy-MM-dd, whatever the culture.
                        adres = new Uri(@"http://api.nbp.pl/api/exchangerates/tables/A/" + skd.ToString("yyyy-MM-dd") + "/" + dt.ToString("yyyy-MM-dd") + "/" + "?format=xml");
                        // A new WebClient per request, disposed as soon as the string is read.
                        using (WebClient wc = new WebClient())
                        {
                            try
                            {
                                sx = wc.DownloadString(adres);
                            }
                            catch
                            {
                                stan = false;
                            }
                        }
                        if (stan)
                        {
                            // Table A must be stored before table C, because only table A inserts
                            // rows; C rates for a date and currency without an A row are dropped.
                            // The return value is ignored, so C is fetched even if A's text failed
                            // to parse.
                            read_tabele(sx, sc);
                            // kurs kupna i sprzedaży
                            sx = "";
                            adres = new Uri(@"http://api.nbp.pl/api/exchangerates/tables/C/" + skd.ToString("yyyy-MM-dd") + "/" + dt.ToString("yyyy-MM-dd") + "/" + "?format=xml");
                            using (WebClient wc = new WebClient())
                            {
                                try
                                {
                                    sx = wc.DownloadString(adres);
                                }
                                catch
                                {
                                    // A failed C download leaves the table A rates already
                                    // written.
                                    stan = false;
                                }
                            }
                            if (stan)
                            {
                                read_tabele(sx, sc);
                            }
                        }
                    }
                }
            }
            // Runs whether or not the connection was opened.
            sc.Close();
        }

        /// <summary>
        /// Returns false only when stx isn't well-formed XML, leaving the progress labels visible;
        /// errors on single rows are swallowed per statement and the loop goes on.
        /// </summary>
        private bool read_tabele(String stx, MySqlConnection sc)
        {
            l_tab.Visible = true;
            l_dat.Visible = true;
            l_krs.Visible = true;
            XmlDocument dok = new XmlDocument();
            String s_wr_1 = stx;
            try
            {
                dok.LoadXml(stx);
            }
            catch
            {
                return false;
            }
            // Each ExchangeRatesTable element is one published table for one date, so a range
            // download yields one per published date.
            XmlNodeList list = dok.DocumentElement.SelectNodes("/ArrayOfExchangeRatesTable/ExchangeRatesTable");
            // Declared outside the loops, so each rate keeps its last value until overwritten; in
            // a table C document kurs_srd stays 0.
            Decimal kurs_srd = 0;
            Decimal kurs_sd = 0;
            Decimal kurs_kd = 0;
            foreach (XmlNode node in list)
            {
                String typ_tab = node["Table"].InnerText;
                String nr_tab = node["No"].InnerText;
                String dat_str = node["EffectiveDate"].InnerText;
                DateTime dat_tab = Convert.ToDateTime(dat_str);
                l_tab.Text = "Tabela: " + nr_tab.Trim();
                l_tab.Refresh();
                l_dat.Text = "Data: " + dat_str;
                l_dat.Refresh();
                // Table C carries no mid rate, so the mid-rate label is hidden while it is read.
                if (typ_tab != "A")
                {
                    l_krs.Visible = false;
                }
                // The Rates children are copied into a standalone document with its own root so
                // the XPath below can address them from the top.
                String data_str = @"<?xml version=""1.0"" encoding=""utf-8"" ?>";
                data_str += "<Rates>" + node["Rates"].InnerXml + "</Rates>";
                XmlDocument dok_2 = new XmlDocument();
                dok_2.LoadXml(data_str);
                foreach (XmlNode wnode in dok_2.DocumentElement.SelectNodes("/Rates/Rate"))
                {
                    string wal_kod = wnode["Code"].InnerText;
                    string wal_nzw = wnode["Currency"].InnerText;
                    lab_wal.Text = wal_kod;
                    lab_wal.Refresh();
                    // tabela srednia
                    if (typ_tab.ToUpper() == "A")
                    {
                        // The service writes a decimal point, so it is read as such in any culture.
                        kurs_srd = System.Convert.ToDecimal(wnode["Mid"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        l_krs.Text = "Kurs: " + kurs_srd.ToString() + " zł / " + wal_kod;
                        l_krs.Refresh();
                    }
                    // tabela kupna i sprzedaży
                    if (typ_tab.ToUpper() == "C")
                    {
                        kurs_sd = System.Convert.ToDecimal(wnode["Bid"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        kurs_kd = System.Convert.ToDecimal(wnode["Ask"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // kursy euro 
                    if (wal_kod == "EUR")
                    {
                        // Any EUR value above 100 is divided by 10000, e.g. 43125 becomes 4.3125;
                        // other currencies are stored as read.
                        if (kurs_srd > 100) kurs_srd = kurs_srd / 10000;
                        if (kurs_kd > 100) kurs_kd = kurs_kd / 10000;
                        if (kurs_sd > 100) kurs_sd = kurs_sd / 10000;
                    }
                    // Date and currency identify a row; the count decides between insert, update
                    // or nothing.
                    String sw_0 = "SELECT COUNT(*) FROM CV_TBK WHERE data=@data AND waluta=@waluta";
                    MySqlCommand sc_0 = new MySqlCommand(sw_0, sc);
                    sc_0.Parameters.AddWithValue("@data", dat_tab.ToString("yyyy-MM-dd"));
                    sc_0.Parameters.AddWithValue("@waluta", wal_kod);
                    // -1 marks a failed count, so neither the insert nor the update runs for that
                    // rate.
                    Int64 il_0 = -1;
                    try
                    { 
                        il_0 = (Int64)sc_0.ExecuteScalar();
                    }
                    catch { }
                    // Only table A creates rows, holding the mid rate alone; the buy and sell
                    // columns are filled later by table C.
                    if (typ_tab == "A" && il_0 == 0)
                    {
                        sw_0 = "INSERT INTO CV_TBK (data, tabela, waluta, kurs_sr) VALUES (@data, @tabela, @waluta, @kurs_sr)";
                        sc_0 = new MySqlCommand(sw_0, sc);
                        sc_0.Parameters.AddWithValue("@data", dat_tab.ToString("yyyy-MM-dd"));
                        sc_0.Parameters.AddWithValue("@tabela", nr_tab);
                        sc_0.Parameters.AddWithValue("@waluta", wal_kod);
                        sc_0.Parameters.AddWithValue("@kurs_sr", kurs_srd);
                        try { sc_0.ExecuteNonQuery(); } catch { }
                        // Skips the update block for the row just inserted.
                        continue;
                    }
                    // aktualziacja
                    if (il_0 > 0)
                    {
                        // Bid (held in kurs_sd) is written to column kurs_kd and Ask (held in
                        // kurs_kd) to column kurs_sd.
                        if (typ_tab == "C")
                        {
                            sw_0 = "UPDATE CV_TBK SET kurs_kd=@kurs_kd, kurs_sd=@kurs_sd";
                            sw_0 += " WHERE data=@data AND waluta=@waluta";
                            sc_0 = new MySqlCommand(sw_0, sc);
                            sc_0.Parameters.AddWithValue("@kurs_kd", kurs_sd);
                            sc_0.Parameters.AddWithValue("@kurs_sd", kurs_kd);
                        }
                        else
                        {
                            // Re-reading a table A date for an existing row overwrites its mid
                            // rate.
                            sw_0 = "UPDATE CV_TBK SET kurs_sr=@kurs_sr";
                            sw_0 += " WHERE data=@data AND waluta=@waluta";
                            sc_0 = new MySqlCommand(sw_0, sc);
                            sc_0.Parameters.AddWithValue("@kurs_sr", kurs_srd);
                        }
                        sc_0.Parameters.AddWithValue("@data", dat_tab.ToString("yyyy-MM-dd"));
                        sc_0.Parameters.AddWithValue("@waluta", wal_kod);
                        try { sc_0.ExecuteNonQuery(); } catch { }
                    }
                }
            }

            // Reached only after a full pass; a parse failure returns earlier and leaves the
            // labels shown.
            l_wal.Visible = false;
            l_tab.Visible = false;
            l_dat.Visible = false;
            l_krs.Visible = false;

            return true;
        }

        private void tab_kur_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape; KeyPreview, set on the form, lets it see the key even when a child
            // control has focus.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        /// <summary>
        /// Reloads grid_1 with every stored row for ak_wl, newest first, then applies the grid
        /// layout.
        /// </summary>
        private void ref_grid()
        {
            String wal = ak_wl;
            lab_wal.Text = wal;
            try
            {
                sc.Open();
            }
            catch { }
            if(sc.State == ConnectionState.Open)
            {
                MySqlDataAdapter sd_0 = new MySqlDataAdapter(@"SELECT * FROM CV_TBK WHERE waluta=@waluta ORDER BY data DESC", sc);
                sd_0.SelectCommand.Parameters.AddWithValue("@waluta", wal);
                DataTable tab_dat = new DataTable();
                sd_0.Fill(tab_dat);
                // Binding generates one column per table column, which the loop below hides before
                // five are shown by name.
                grid_1.DataSource = tab_dat;
            } 
            else
            {
                grid_1.DataSource = null;
            }
            sc.Close();
            grid_1.AllowUserToAddRows = false;
            grid_1.MultiSelect = false;
            grid_1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid_1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            grid_1.RowTemplate.Height = 18;
            grid_1.ReadOnly = true;
            grid_1.RowHeadersVisible = false;
            grid_1.AllowUserToResizeRows = false;
            // Everything is hidden first so that only the five columns named below appear; waluta
            // and any other columns stay hidden.
            for (Int32 i = 0; i < grid_1.Columns.Count; i++)
            {
                grid_1.Columns[i].Visible = false;
            }
            // An unbound grid has no generated columns to configure.
            if (grid_1.DataSource == null) return;
            Int32 dll_kol = 90;
            // Requires columns tabela, data, kurs_sd, kurs_kd and kurs_sr in CV_TBK; a missing
            // name returns null here and the property access throws.
            grid_1.Columns["tabela"].HeaderText = "Tabela";
            grid_1.Columns["tabela"].Width = dll_kol + 10;
            grid_1.Columns["tabela"].Visible = true;
            grid_1.Columns["tabela"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid_1.Columns["data"].HeaderText = "Data";
            grid_1.Columns["data"].Width = dll_kol - 20;
            grid_1.Columns["data"].Visible = true;
            dll_kol = 90;
            grid_1.Columns["kurs_sd"].HeaderText = "Sprzedaz_dewiz";
            grid_1.Columns["kurs_sd"].Width = dll_kol;
            grid_1.Columns["kurs_sd"].Visible = true;
            grid_1.Columns["kurs_sd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Always prints six decimals, e.g. 4.3125 shows as 4.312500.
            grid_1.Columns["kurs_sd"].DefaultCellStyle.Format = "###.000000";
            grid_1.Columns["kurs_kd"].HeaderText = "Kupno_dewiz";
            grid_1.Columns["kurs_kd"].Width = dll_kol;
            grid_1.Columns["kurs_kd"].Visible = true;
            grid_1.Columns["kurs_kd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid_1.Columns["kurs_kd"].DefaultCellStyle.Format = "###.000000";
            grid_1.Columns["kurs_sr"].HeaderText = "Kurs średni";
            grid_1.Columns["kurs_sr"].Width = dll_kol;
            grid_1.Columns["kurs_sr"].Visible = true;
            grid_1.Columns["kurs_sr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid_1.Columns["kurs_sr"].DefaultCellStyle.Format = "###.000000";
            grid_1.Columns["kurs_sr"].DefaultCellStyle.Font = new Font(grid_1.Font, FontStyle.Bold);
        }

        private void lab_plus_Click(object sender, EventArgs e)
        {

        }
    }
}
