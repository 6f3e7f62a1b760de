using System;
using System.Data;
using System.Windows.Forms;

namespace CV_REJESTR
{
    /// <summary>
    /// Server settings of the main and the auxiliary database, kept encrypted in cv_opc.xml. Tag
    /// "1" after a save, so the program closes to be started again; "0" otherwise.
    /// </summary>
    public partial class f_server : Form
    {
        private DataTable tab_par;
        private string plk_par = "";
        private string[] klucze = { "sq_name", "sq_baza", "sq_user", "sq_pass", "sq_name_bis", "sq_baza_bis", "sq_user_bis", "sq_pass_bis" };
        private TextBox[] pola;

        /// <summary>
        /// cs and state are those of the program when the settings are opened; the settings are
        /// read from tab_par alone.
        /// </summary>
        public f_server(DataTable tpar, string plk, string cs, string state)
        {
            InitializeComponent();
            tab_par = tpar;
            plk_par = plk;
            Tag = "0";
            pola = new TextBox[] { tb_name, tb_baza, tb_user, tb_pass, tb_name_bis, tb_baza_bis, tb_user_bis, tb_pass_bis };
            DataRow rp = tab_par.Rows[0];
            for (int i = 0; i < klucze.Length; i++)
            {
                pola[i].Text = test_bazy.Decrypt(rp[klucze[i]].ToString(), true, "1234");
            }
            tb_port.Text = rp["sq_port"].ToString();
            tb_port_bis.Text = rp["sq_port_bis"].ToString();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            DataRow rp = tab_par.Rows[0];
            for (int i = 0; i < klucze.Length; i++)
            {
                rp[klucze[i]] = test_bazy.Encrypt(pola[i].Text.Trim(), true, "1234");
            }
            rp["sq_port"] = tb_port.Text.Trim();
            rp["sq_port_bis"] = tb_port_bis.Text.Trim();
            try
            {
                tab_par.WriteXml(plk_par);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się zapisać ustawień: " + ex.Message, "Nic z tego...");
                return;
            }
            MessageBox.Show("Ustawienia zapisano, uruchom program ponownie...", "Wymagany restart programu...");
            Tag = "1";
            Close();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void f_server_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Close();
            }
        }
    }
}
