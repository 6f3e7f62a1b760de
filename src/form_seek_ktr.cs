/*
 * Searches either the employee table or the firm table over the caller's MySQL connection and lets
 * the user pick one entry. A type code of "P" selects employees; any other value selects firms.
 * Pressing Enter in the search box, or leaving it, runs f_seek, which builds the query, fills the
 * grid and then hides or shows its columns. Each grid row entered overwrites the shared ret_ktr.
 * Enter or a double click puts that object in Tag and closes the form. The full-list button opens
 * form_firmy instead and returns its choice when that choice has a positive code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.ComponentModel;
using MySql.Data.MySqlClient;

namespace CV_REJESTR
{
    public partial class form_seek_ktr : Form
    {
        CV_user akt_user = new CV_user();
        private DataRow rek_par1;
        private string cs = "";
        private string cs_dod = "";
        private string system = "";
        private string stat_acc = "";
        /// <summary>
        /// "P" selects CV_PRA, the employee captions and the person-style description columns; any
        /// other value selects CV_FIRMY.
        /// </summary>
        private string akt_tpk = "F";
        /// <summary>
        /// Background colour for alternating grid rows, built in the constructor from the parameter
        /// row.
        /// </summary>
        private Color alter = Color.WhiteSmoke;
        private dane_bazy db1 = new dane_bazy();
        private dane_bazy db2 = new dane_bazy();
        private DataGridViewRow akt_row;
        /// <summary>
        /// The caller owns this connection; each search opens it and closes it again before the
        /// grid is rebuilt.
        /// </summary>
        private MySqlConnection sc;
        /// <summary>
        /// One instance is reused for the whole dialog, so its fields always describe the last row
        /// entered.
        /// </summary>
        private CV_ktr ret_ktr = new CV_ktr();
        /// <summary>
        /// Keeps the caller's connection, databases, parameter row and user for later searches. The
        /// type code sets the window caption and button text.
        /// </summary>
        public form_seek_ktr(
              MySqlConnection ssc
            , dane_bazy d1
            , dane_bazy d2
            , DataRow rkp
            , CV_user aku
            , string tpk
            , string flt
            )
        {
            rek_par1 = rkp;
            akt_user = aku;
            system = "CRD";
            akt_tpk = tpk;
            db1 = d1;
            db2 = d2;
            sc = ssc;
            InitializeComponent();
            // Tag holds the result object the caller reads after the dialog closes. It starts as
            // an empty CV_ktr apart from ret_ktr, so closing without a choice returns no entry.
            this.Tag = new CV_ktr();
            this.Text = "Wyszukiwanie "+
                (akt_tpk=="P" ? "pracownika" : "jednostki organizacyjnej");    
            this.bt_ktr.Text = "Pełna kartoteka "+
                (akt_tpk == "P" ? "pracowników" : "firm");    
            
            // Each colour channel defaults to 245 and is read in its own try, so a missing or
            // non-numeric column only resets that one channel.
            int kl_red = 245;
            try
            {
                kl_red = Convert.ToInt32(rek_par1["red"]);
            }
            catch { }
            int kl_green = 245;
            try
            {
                kl_green = Convert.ToInt32(rek_par1["green"]);
            }
            catch { }
            int kl_blue = 245;
            try
            {
                kl_blue = Convert.ToInt32(rek_par1["blue"]);
            }
            catch { }
            // Color.FromArgb throws for any channel outside 0–255, so a stored red of 300 leaves
            // the alternating colour at WhiteSmoke.
            alter = Color.WhiteSmoke;
            try
            {
                alter = Color.FromArgb(kl_red, kl_green, kl_blue);
            }
            catch { }
            pole_seek.Select();
        }
        /// <summary>
        /// The choice is read from ff.Tag before ff is disposed. Only a code above zero replaces
        /// this form's result and closes it; otherwise the search dialog stays open.
        /// </summary>
        private void bt_ktr_Click(object sender, EventArgs e)
        {
              form_firmy ff = new form_firmy(db1,db2,rek_par1,akt_user);
                ff.ShowDialog();
                CV_ktr rtn = (CV_ktr)ff.Tag;
                ff.Dispose();
                if (rtn.kod > 0)
                {
                    this.Tag = rtn;
                    this.Close();
                }
        }
        /// <summary>
        /// KeyPreview is on, so Escape (27) reaches the form from any control. The first press
        /// clears a non-empty search box and keeps focus there; a press on an empty box closes the
        /// form.
        /// </summary>
        private void form_ktr_seek_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (pole_seek.Text.Length > 0)
                {
                    pole_seek.Text = "";
                    pole_seek.Select();
                }
                else
                {
                  this.Close();  
                }
            }
        }
        /// <summary>
        /// Runs on every key, but only Enter starts a search. Apostrophes become backticks. dok2
        /// drops dashes and spaces so that a NIP typed as "123-45" can also match "12345". kd stays
        /// 0 for non-numeric text.
        /// </summary>
        private void pole_seek_KeyDown(object sender, KeyEventArgs e)
        {
            string dok = pole_seek.Text.Trim().Replace("'","`");
            string dok2 = dok.Replace("-", "").Replace(" ", "");
            int kd = 0;
            try
            {
                kd = Convert.ToInt32(dok);
            }
            catch { }
            // Short text searches only if it is a nonzero number. "7" gives kd=7 and searches;
            // "ab" and "0" both return here.
            if (dok.Length < 3 && kd == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                f_seek(dok, dok2, kd);
            }
        }
        /// <summary>
        /// Applies the same minimum-length rule as the Enter key, but searches as soon as focus
        /// leaves the box.
        /// </summary>
        private void pole_seek_Leave(object sender, EventArgs e)
        {
            string dok = pole_seek.Text.Trim().Replace("'", "`");
            string dok2 = dok.Replace("-", "").Replace(" ", "");
            int kd = 0;
            try
            {
                kd = Convert.ToInt32(dok);
            }
            catch { }
            if (dok.Length < 3 && kd == 0)
            {
                return;
            }
            f_seek(dok, dok2, kd);
        }
        /// <summary>
        /// kls is the cleaned text, kls2 is the same text without dashes and spaces, and ktr is its
        /// numeric value or 0.
        /// </summary>
        private void f_seek(string kls, string kls2, int ktr)
        {
            DataTable dt_seekpk = new DataTable();
            // The code match is always present. For text like "kowal", ktr is 0, so in practice
            // only the OR branches below can match.
            string flt = "kod="+ktr.ToString()+" ";
            if (kls.Length > 2)
            {
                flt = flt + "OR nazwa LIKE @kls_all ";
                flt = flt + "OR nazwa_1 LIKE @kls_all ";
                flt = flt + "OR nazwa_2 LIKE @kls_all ";
                flt = flt + "OR nazwa_3 LIKE @kls_all ";
                flt = flt + "OR nazwa_4 LIKE @kls_all ";
                // NIP columns use prefix matches, while names match anywhere. "12-34" tests nip_0
                // against '12-34%' and '1234%', but nip only against '12-34%'.
                flt = flt + "OR nip_0 LIKE @kls_beg OR nip_0 LIKE @kls2_beg ";
                flt = flt + "OR nip LIKE @kls_beg ";
            }
            // opis_1 and opis_2 are the name and address columns the grid shows. For firms they
            // join nazwa_1+nazwa_2 and nazwa_4+nazwa_3; for employees they join first name+surname
            // and postcode, city and address.
            string ssc = 
             "SELECT *, CONCAT(nazwa_1,' ',nazwa_2) AS opis_1, CONCAT(nazwa_4,' ',nazwa_3) AS opis_2 ";
            if (akt_tpk == "P")
            {
                ssc = 
             "SELECT *, CONCAT(imie,' ',nazwisko) AS opis_1, CONCAT(kod_pocz,' ',miasto,' ',adres) AS opis_2 ";
            }
            ssc = ssc + "FROM CV_" + (akt_tpk == "P" ? "PRA" : "FIRMY") + " tk ";
                                ssc = ssc +
                                  "WHERE " + flt;
            // If SafeOpen returns false, dt_seekpk stays empty and an empty grid is built.
            if (cv_proc.SafeOpen(sc))
            {
                MySqlDataAdapter da_magazyn = new MySqlDataAdapter(ssc, sc);
                // Parameters are bound only when the OR branches that use them were added. A short
                // numeric search like "7" has only "kod=7" and needs no parameters.
                if (kls.Length > 2)
                {
                    da_magazyn.SelectCommand.Parameters.AddWithValue("@kls_all", "%" + kls + "%");
                    da_magazyn.SelectCommand.Parameters.AddWithValue("@kls_beg", kls + "%");
                    da_magazyn.SelectCommand.Parameters.AddWithValue("@kls2_beg", kls2 + "%");
                }
                try
                {
                    da_magazyn.Fill(dt_seekpk);
                }
                finally
                {
                    // Closes the connection even when Fill throws; the exception still leaves
                    // f_seek.
                    sc.Close();
                }
            }
            sc.Close();
            // A "TAK" value in the parameter row turns on full-row selection.
            grid1.SelectionMode = rek_par1["fullrow"].ToString() == "TAK" ?
                  DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            grid1.AlternatingRowsDefaultCellStyle.BackColor = alter;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            // Columns are generated from the freshly bound table and then frozen. Every column
            // starts hidden, and only the named ones below are shown.
            grid1.AutoGenerateColumns = true;
            grid1.DataSource = dt_seekpk;
            grid1.AutoGenerateColumns = false;
            for (int w = 0; w < grid1.ColumnCount; w++)
            {
                grid1.Columns[w].Visible = false;
            }
                // Columns are looked up by name, so each of these must come back from SELECT * of
                // the chosen table, or the lookup returns null.
                grid1.Columns["kod"].DisplayIndex = 0;
                grid1.Columns["kod"].HeaderText = "Kod";
                grid1.Columns["kod"].Width = 45;
                grid1.Columns["kod"].Visible = true;
                grid1.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid1.Columns["status"].DisplayIndex = 1;
                grid1.Columns["status"].HeaderText = "St.";
                grid1.Columns["status"].Width = 20;
                grid1.Columns["status"].Visible = true;
                grid1.Columns["nip"].DisplayIndex = 10;
                grid1.Columns["nip"].HeaderText = "NIP";
                grid1.Columns["nip"].Width = 80;
                grid1.Columns["nip"].Visible = true;
                grid1.Columns["opis_1"].DisplayIndex = 11;
                grid1.Columns["opis_1"].HeaderText = "Nazwa";
                grid1.Columns["opis_1"].Width = 300;
                grid1.Columns["opis_1"].Visible = true;
                grid1.Columns["opis_2"].DisplayIndex = 12;
                grid1.Columns["opis_2"].HeaderText = "Adres";
                grid1.Columns["opis_2"].Width = 500;
                grid1.Columns["opis_2"].Visible = true;
                grid1.Columns["blokada"].DisplayIndex = 13;
                grid1.Columns["blokada"].HeaderText = "Bl.";
                grid1.Columns["blokada"].Width = 30;
                grid1.Columns["blokada"].Visible = true;
                grid1.Columns["blokada"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid1.Columns["time_rej"].DisplayIndex = 14;
                grid1.Columns["time_rej"].HeaderText = "Time rej.";
                grid1.Columns["time_rej"].Width = 100;
                grid1.Columns["time_rej"].Visible = true;
                grid1.Columns["time_upd"].DisplayIndex = 15;
                grid1.Columns["time_upd"].HeaderText = "Time upd.";
                grid1.Columns["time_upd"].Width = 100;
                grid1.Columns["time_upd"].Visible = true;
            // Focus moves to the grid only when rows were found, so Enter there picks a row;
            // otherwise the user can retype.
            if (dt_seekpk.Rows.Count > 0)
              {
                  grid1.Select();
              }
              else
              { 
                    pole_seek.Select();
              }
        }
        /// <summary>
        /// Each row entered fills the info box and overwrites the shared result object, which
        /// Enter or a double click returns as the chosen entry. Header rows (index below zero)
        /// are ignored.
        /// </summary>
        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int nrw = e.RowIndex;
            if (nrw < 0) { return; }
            DataGridViewRow akr = grid1.Rows[nrw];
            akt_row = akr;
            int nm_kod = 0;
            try
            {
                // A missing or non-numeric code is shown as [0] instead of stopping the update.
                nm_kod = Convert.ToInt32(akt_row.Cells["kod"].Value);
            }
            catch { }
            // For code 15 the info box reads "[15]  NIP: …" followed by the name line and then the
            // address line.
            string firma_opis = 
                "[" + nm_kod.ToString() + "]  " + "NIP: "+akt_row.Cells["nip"].Value.ToString() + Environment.NewLine;
            firma_opis = firma_opis + akt_row.Cells["opis_1"].Value.ToString() + Environment.NewLine;
            firma_opis = firma_opis + akt_row.Cells["opis_2"].Value.ToString();
            rt_info.Text = firma_opis;            
            
            int nr_kod = 0;
            try
            {
                nr_kod = Convert.ToInt32(akr.Cells["kod"].Value);
            }
            catch { }
            int nr_ser = 0;
            try
            {
                // The row id and payer fall back to 0 when their cells are missing or non-numeric.
                nr_ser = Convert.ToInt32(akr.Cells["cv_ktr_id"].Value);
            }
            catch { }
            int plat = 0;
            try
            {
                plat = Convert.ToInt32(akr.Cells["platnik"].Value);
            }
            catch { }
            ret_ktr.kod = nr_kod;
            // typ records which table the entry came from, so the caller can tell an employee from
            // a firm.
            ret_ktr.typ = akt_tpk;
            ret_ktr.id = nr_ser;
            ret_ktr.nazwa_1 = akr.Cells["nazwa_1"].Value.ToString().Trim();
            ret_ktr.nazwa_2 = akr.Cells["nazwa_2"].Value.ToString().Trim();
            ret_ktr.nazwa_3 = akr.Cells["nazwa_3"].Value.ToString().Trim();
            ret_ktr.nazwa_4 = akr.Cells["nazwa_4"].Value.ToString().Trim();
            ret_ktr.nip = akr.Cells["nip"].Value.ToString().Trim();
            ret_ktr.blokada = akr.Cells["blokada"].Value.ToString().Trim();
            ret_ktr.archiw = akr.Cells["archiw"].Value.ToString().Trim();
            string stat = akr.Cells["status"].Value.ToString();
            string blok = akr.Cells["blokada"].Value.ToString();
            int blkd = 0;
            try
            {
                blkd = Convert.ToInt32(blok);
            }
            catch { }

        }

        /// <summary>
        /// Handled stops the grid's default Enter move to the next row. That move would enter the
        /// next row and overwrite ret_ktr before it is returned.
        /// </summary>
        private void grid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.Tag = ret_ktr;
                this.Close();
            }
        }

        /// <summary>
        /// Returns the row last entered, which is normally the one just clicked.
        /// </summary>
        private void grid1_DoubleClick(object sender, EventArgs e)
        {
            this.Tag = ret_ktr;
            this.Close();
        }

        /// <summary>
        /// Greys the NIP and name cells of rows whose archiw value is "T"; header cells (row index
        /// below zero) are skipped.
        /// </summary>
        private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int nrw = e.RowIndex;
            if (nrw < 0) { return; }
                  if (grid1.Rows[nrw].Cells["archiw"].Value.ToString() == "T")
                  {
                      grid1.Rows[nrw].Cells["nip"].Style.BackColor = Color.Gray;
                      grid1.Rows[nrw].Cells["opis_1"].Style.BackColor = Color.Gray;
                  }
        }
    }
}
