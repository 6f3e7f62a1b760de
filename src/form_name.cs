/*
 * Sends the company's NIP, login and password as a form POST to the licence service and checks
 * that the reply is a settings XML document whose user_info is present, non-empty and does not
 * start with "ERROR". Only then is each element named in klucze passed to LicenceManager.Set, Tag
 * is set to "CLOSE" and the form closes. Any failed reply is shown to the user and the form stays
 * open. Tag is "DEMO" from construction onward, so closing by the demo button or any other way
 * reports demo.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CV_REJESTR
{
    /// <summary>
    /// Downloads the licence from the vendor's service for the company's NIP, login and password.
    /// Tag "CLOSE" when the licence was stored (the program must be started again), "DEMO"
    /// otherwise.
    /// </summary>
    public partial class form_name : Form
    {
        private string url_licencja = "http://vendor.example/files/cv_klinika/licencja.php";
        /// <summary>
        /// The element names copied into LicenceManager; an element absent from the reply is stored
        /// as an empty string.
        /// </summary>
        private string[] klucze = { "user_info", "user_nip", "user_login", "user_pass", "user_enid", "user_logo" };

        public form_name(string tytul)
        {
            InitializeComponent();
            Text = tytul;
            Tag = "DEMO";
        }

        private void bt_get_Click(object sender, EventArgs e)
        {
            NameValueCollection dane = new NameValueCollection();
            dane["nip"] = tb_nip.Text.Trim();
            dane["login"] = tb_login.Text.Trim();
            // The password is sent as typed, while the NIP and login are trimmed.
            dane["haslo"] = tb_pass.Text;
            string odp;
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // UploadValues form-encodes the collection; the reply bytes are read as UTF-8.
                    odp = Encoding.UTF8.GetString(wc.UploadValues(url_licencja, "POST", dane));
                }
            }
            catch (WebException ex)
            {
                // When the server answered with an error status, its body replaces the "ERROR: "
                // message, so the user sees the server's own text.
                odp = "ERROR: " + ex.Message;
                if (ex.Response != null)
                {
                    using (var rd = new System.IO.StreamReader(ex.Response.GetResponseStream()))
                    {
                        odp = rd.ReadToEnd();
                    }
                }
            }
            // A good answer is the <settings> document that LicenceManager keeps.
            XElement root = null;
            // Text that is not XML leaves root null and falls into the rejection below, which
            // shows the raw reply.
            try
            {
                root = XDocument.Parse(odp).Root;
            }
            catch
            {
            }
            if (root == null || root.Name != "settings" || root.Element("user_info") == null
                || root.Element("user_info").Value.Length == 0 || root.Element("user_info").Value.StartsWith("ERROR"))
            {
                MessageBox.Show("Nie udało się pobrać licencji:" + Environment.NewLine + odp.Trim(), "Licencja");
                return;
            }
            foreach (string k in klucze)
            {
                XElement el = root.Element(k);
                LicenceManager.Set(k, el == null ? "" : el.Value);
            }
            // Tag is set before Close so the caller can read it once the form is closed.
            Tag = "CLOSE";
            Close();
        }

        private void bt_demo_Click(object sender, EventArgs e)
        {
            Tag = "DEMO";
            Close();
        }
    }
}
