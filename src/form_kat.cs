/*
 * Lists, adds and corrects the categories of one kind, rodzaj, kept in the CV_KAT table of the
 * database reached through db1. The constructor fills tab_kat and binds the grid to it, and every
 * later reload refills that same table. Entering a grid row copies its kat_id into akt_id and its
 * code and name into the text boxes. bt_new sets akt_id back to 0, and bt_save then inserts when
 * akt_id is 0 or updates that one row otherwise, then reloads the list. The end button or Escape
 * closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace CV_REJESTR
{
    /// <summary>
    /// Categories of one kind (rodzaj "D" documents, "E" events) from CV_KAT: the list by code,
    /// a new one, and the chosen one corrected.
    /// </summary>
    public partial class form_kat : Form
    {
        /// <summary>
        /// The kind filters the SELECT and is written by INSERT; "D" picks the documents title and
        /// any other value the events title.
        /// </summary>
        private string rodzaj = "";
        private string cs = "";
        /// <summary>
        /// The kat_id of the row in the text boxes; 0, as at start or after bt_new, makes the next
        /// save an INSERT.
        /// </summary>
        private int akt_id = 0;
        /// <summary>
        /// The single table the grid stays bound to; fill_kat refills it in place, so the binding
        /// and the column settings made in the constructor carry over.
        /// </summary>
        private DataTable tab_kat = new DataTable();

        /// <summary>
        /// The auxiliary database, the settings, the user and the program's state come from the
        /// menus; the categories live in the main database alone.
        /// </summary>
        public form_kat(string rdz, dane_bazy db1, dane_bazy db2, DataRow rkp, CV_user aku, string state)
        {
            InitializeComponent();
            rodzaj = rdz;
            cs = cv_proc.GetConnectionString(db1);
            Text = rodzaj == "D" ? "Kategorie dokumentów" : "Kategorie zdarzeń";
            // Filling before binding gives tab_kat its four columns, which the binding generates
            // and the lookups by column name below need.
            fill_kat();
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.MultiSelect = false;
            grid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Mono drops generated columns when the handle is made after the binding.
            IntPtr h = grid1.Handle;
            // Columns are generated once from the loaded table; switching generation off
            // afterwards keeps these columns, with the headers and widths set below.
            grid1.AutoGenerateColumns = true;
            grid1.DataSource = tab_kat;
            grid1.AutoGenerateColumns = false;
            // kat_id stays in the grid although hidden, because RowEnter reads it from the row's
            // cell.
            grid1.Columns["kat_id"].Visible = false;
            grid1.Columns["rodzaj"].Visible = false;
            grid1.Columns["kategoria"].HeaderText = "Kod";
            grid1.Columns["kategoria"].Width = 80;
            grid1.Columns["nazwa"].HeaderText = "Nazwa";
            grid1.Columns["nazwa"].Width = 350;
        }

        /// <summary>
        /// Loads the kind's categories into the bound table, so the list keeps its layout.
        /// </summary>
        private void fill_kat()
        {
            MySqlConnection cn = new MySqlConnection(cs);
            if (cv_proc.SafeOpen(cn))
            {
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT kat_id, rodzaj, kategoria, nazwa FROM CV_KAT WHERE rodzaj=@rodzaj ORDER BY kategoria", cn);
                da.SelectCommand.Parameters.AddWithValue("@rodzaj", rodzaj);
                // Fill adds rows to what the table holds, so the old rows are cleared first; the
                // columns remain.
                tab_kat.Clear();
                da.Fill(tab_kat);
            }
            // Runs whether or not the open succeeded.
            cn.Close();
        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is not a data row and is ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow rw = grid1.Rows[e.RowIndex];
            akt_id = Convert.ToInt32(rw.Cells["kat_id"].Value);
            tb_kod.Text = rw.Cells["kategoria"].Value.ToString();
            tb_naz.Text = rw.Cells["nazwa"].Value.ToString();
        }

        private void bt_new_Click(object sender, EventArgs e)
        {
            akt_id = 0;
            tb_kod.Text = "";
            tb_naz.Text = "";
            tb_kod.Select();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            // Trimming makes blank or space-only input count as empty.
            string kod = tb_kod.Text.Trim();
            string nazwa = tb_naz.Text.Trim();
            // The code is checked before the name; the first missing one is reported and focused,
            // and nothing is written.
            if (kod.Length == 0)
            {
                MessageBox.Show("Musisz podać kod kategorii...", "Nic z tego...");
                tb_kod.Select();
                return;
            }
            if (nazwa.Length == 0)
            {
                MessageBox.Show("Musisz podać nazwę kategorii...", "Nic z tego...");
                tb_naz.Select();
                return;
            }
            MySqlConnection cn = new MySqlConnection(cs);
            if (!cv_proc.SafeOpen(cn))
            {
                MessageBox.Show("Brak dostępu do bazy danych...", "Sprawdź połączenie z serwerem...");
                return;
            }
            // For example, after entering the row with kat_id 5 the save is UPDATE … WHERE
            // kat_id=5, which leaves that row's rodzaj unchanged; after bt_new it is an INSERT
            // with this form's kind.
            MySqlCommand cmd = new MySqlCommand(akt_id == 0
                ? "INSERT INTO CV_KAT (rodzaj, kategoria, nazwa) VALUES (@rodzaj, @kategoria, @nazwa)"
                : "UPDATE CV_KAT SET kategoria=@kategoria, nazwa=@nazwa WHERE kat_id=@id", cn);
            // All four parameters go to either statement, and each statement uses only the ones it
            // names.
            cmd.Parameters.AddWithValue("@rodzaj", rodzaj);
            cmd.Parameters.AddWithValue("@kategoria", kod);
            cmd.Parameters.AddWithValue("@nazwa", nazwa);
            cmd.Parameters.AddWithValue("@id", akt_id);
            cmd.ExecuteNonQuery();
            cn.Close();
            // Reloading shows the saved row in its place in code order.
            fill_kat();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void form_kat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }
    }
}
