/*
 * Collects a new company's data, checks it, and inserts it into CV_FIRMY under the next free kod.
 * The checks run in order: NIP length, short name, first name line, a non-blocking warning for a
 * missing address, then a Yes/No question for a NIP that fails its check digit. After the insert,
 * the stored row is read back into the caller's tab_ktr, so the caller's table gains it without a
 * full reload. Tag then becomes a CV_ktr carrying the new kod and the NIP as typed. Any refusal or
 * failure leaves Tag as the CV_ktr that was passed in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace CV_REJESTR
{
    /// <summary>
    /// A new company for the card of form_firmy. Tag is the new CV_ktr (kod and nip) after a
    /// save, or the CV_ktr it was given (kod 0) when closed without one.
    /// </summary>
    public partial class form_new_ktr : Form
    {
        private string cs = "";
        /// <summary>
        /// The caller's table, not a copy; rows are appended to it here.
        /// </summary>
        private DataTable tab_ktr;
        private CV_user akt_user;

        public form_new_ktr(string css, DataTable tktr, CV_ktr tmp_ktr, CV_user aku, DataRow rkp)
        {
            InitializeComponent();
            cs = css;
            tab_ktr = tktr;
            akt_user = aku;
            // Closing without saving returns the passed CV_ktr with whatever kod it carries.
            Tag = tmp_ktr;
            p_nip.Text = tmp_ktr.nip;
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // The short name is stored in upper case, so "Biuro" becomes "BIURO".
            string s_naz = p_naz.Text.Trim().ToUpper();
            string s_nip = p_nip.Text.Trim();
            string s_n1 = p_n1.Text.Trim();
            string s_n2 = p_n2.Text.Trim();
            // The card's layout: the postal code padded to 6, a space, the city.
            string s_nm = (p_kdp.Text.Trim().PadRight(6) + " " + p_msi.Text.Trim()).Trim();
            string s_adr = p_adr.Text.Trim();
            // Stored in nip_0 beside the NIP as typed.
            string s_nr0 = cv_proc.cnv_nip(s_nip);
            // An empty NIP is allowed. One to seven characters, counting dashes, is refused: "123"
            // is refused, and so is "123-45".
            if (s_nip.Length < 8 && s_nip.Length != 0)
            {
                MessageBox.Show("Nie możesz wprowadzić nowego klienta bez poprawnego NIP-u.", "NIP musi mieć min.8 cyfr (lub zero)");
                p_nip.Select();
                return;
            }
            if (s_naz.Length == 0)
            {
                MessageBox.Show("Musisz zdefiniować nazwę skróconą klienta...");
                p_naz.Select();
                return;
            }
            if (s_n1.Length == 0)
            {
                MessageBox.Show("Przynajmniej pierwsza linia nazwy klienta musi być wypełniona.");
                p_n1.Select();
                return;
            }
            // A warning only; the save goes on.
            if (s_nm.Length == 0 || s_adr.Length == 0)
            {
                MessageBox.Show("Kontrahent powinien mieć jakiś adres ale jeśli nie chcesz...");
            }
            // An empty result from is_nip_ok is taken as a failed check. The default button is No,
            // and any answer but Yes returns without writing.
            if (cv_proc.is_nip_ok(s_nip).Length == 0 && s_nip.Length > 0)
            {
                if (MessageBox.Show("Podany NIP wygląda na błędny (niewłaściwa cyfra kontrolna)\nCzy rzeczywiście chcesz go zapisać?", "Dobrze się zastanów... ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            }
            MySqlConnection cnr = new MySqlConnection(cs);
            if (!cv_proc.SafeOpen(cnr))
            {
                MessageBox.Show("Zapis na serwer się nie doszedł do skutku...", "Sprawdź połączenie z serwerem...");
                return;
            }
            CV_ktr nowy = new CV_ktr();
            try
            {
                // IFNULL makes the first kod 1 on an empty table; with a highest kod of 2, the new
                // one is 3.
                MySqlCommand cmd = new MySqlCommand("SELECT IFNULL(MAX(kod),0)+1 FROM CV_FIRMY", cnr);
                nowy.kod = Convert.ToInt32(cmd.ExecuteScalar());
                // Registration and last update get the same time and the same user's kod.
                cmd = new MySqlCommand("INSERT INTO CV_FIRMY (kod, nazwa, nip, nip_0, nazwa_1, nazwa_2, nazwa_3, nazwa_4, time_rej, prac_rej, time_upd, prac_upd) " +
                    "VALUES (@kod, @nazwa, @nip, @nip_0, @nazwa_1, @nazwa_2, @nazwa_3, @nazwa_4, @czas, @prac, @czas, @prac)", cnr);
                cmd.Parameters.AddWithValue("@kod", nowy.kod);
                cmd.Parameters.AddWithValue("@nazwa", s_naz);
                cmd.Parameters.AddWithValue("@nip", s_nip);
                cmd.Parameters.AddWithValue("@nip_0", s_nr0);
                cmd.Parameters.AddWithValue("@nazwa_1", s_n1);
                cmd.Parameters.AddWithValue("@nazwa_2", s_n2);
                cmd.Parameters.AddWithValue("@nazwa_3", s_nm);
                cmd.Parameters.AddWithValue("@nazwa_4", s_adr);
                cmd.Parameters.AddWithValue("@czas", dt);
                cmd.Parameters.AddWithValue("@prac", akt_user.kod);
                cmd.ExecuteNonQuery();
                // The stored row, with the table's defaults, joins the card's list.
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM CV_FIRMY WHERE cv_ktr_id=@id", cnr);
                // LastInsertedId is the generated id from the INSERT just run on this command.
                da.SelectCommand.Parameters.AddWithValue("@id", cmd.LastInsertedId);
                da.Fill(tab_ktr);
            }
            catch (Exception ex)
            {
                // Tag stays unchanged and the dialog stays open, so the user can retry or close.
                MessageBox.Show("Zapis na serwer się nie powiódł..." + Environment.NewLine + ex.Message, "Sprawdź połączenie z serwerem...");
                cnr.Close();
                return;
            }
            cnr.Close();
            // The returned NIP is the trimmed input, not the nip_0 form.
            nowy.nip = s_nip;
            Tag = nowy;
            Close();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void form_new_ktr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the dialog; KeyPreview, set in the designer, lets the form see keys
            // typed in its text boxes.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }
    }
}
