/*
 * Drives three start-up dialogs as a user would: the server settings window, whose saved values
 * must survive a restart; the check of a stored licence; and the licence-fetching login window.
 * Before creating a form, each test sets the shared state that start-up reads: the working
 * directory, licence entries or Form_REJESTR.state. It then checks dialog texts, form tags, static
 * state and the stored licence. The server test changes the process-wide current directory, so it
 * restores it in finally; otherwise later tests would start in the new folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CV_REJESTR;
using Xunit;

namespace CV_REJESTR.Tests
{
    /// <summary>
    /// xUnit runs classes of the same collection one after another, which these tests need because
    /// they change static state such as Form_REJESTR.state and the current directory.
    /// </summary>
    [Collection("app")]
    public class DialogTests
    {
        readonly TestEnv env;
        public DialogTests(TestEnv env) { this.env = env; }

        [Fact]
        public void ServerSettingsSavedAreReadBackAtTheNextStart()
        {
            // Deleting and recreating the folder gives a start with no settings file left from an
            // earlier run.
            string dir = Path.Combine(env.WorkDir, "nowy");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                // A new machine: cv_opc.xml holds the defaults, no server answers.
                Form_REJESTR f = env.Start();
                // With only the defaults and no reachable server, the start stops in state SET
                // instead of LOGIN.
                Assert.Equal("SET", Form_REJESTR.state);
                var ust = new f_server(Ui.Get<DataTable>(f, "tab_par"), Ui.Get<string>(f, "plk_par"), "", Form_REJESTR.state);
                ust.Show();
                Assert.Equal("", Ui.Ctl<TextBox>(ust, "tb_name").Text);
                // The two arrays pair up by index: the first four entries are the main server's
                // fields, and the last four are the _bis fields for the second database.
                string[] pola = { "tb_name", "tb_baza", "tb_user", "tb_pass", "tb_name_bis", "tb_baza_bis", "tb_user_bis", "tb_pass_bis" };
                string[] dane = { "127.0.0.1", env.Db1.Database, TestEnv.DbUser, TestEnv.DbPass, "127.0.0.1", env.Db2.Database, TestEnv.DbUser, TestEnv.DbPass };
                for (int i = 0; i < pola.Length; i++) Ui.Ctl<TextBox>(ust, pola[i]).Text = dane[i];
                Ui.Click(ust, "bt_save");
                // Tag "1" is the value the settings window is expected to hold after a successful
                // save.
                Assert.Equal("1", ust.Tag);
                f.Close();
                // The saved file must not hold the server address as plain text, yet the second
                // start below must still read it back.
                Assert.DoesNotContain("127.0.0.1", File.ReadAllText(Path.Combine(dir, "cv_opc.xml")));

                f = env.Start();
                // Reaching LOGIN on the restart shows that the saved settings were read and the
                // server answered.
                Assert.Equal("LOGIN", Form_REJESTR.state);
                Assert.Equal(env.Db2.Database, Ui.Get<string>(f, "msq_baza_bis"));
                f.Close();
            }
            finally
            {
                Environment.CurrentDirectory = env.WorkDir;
            }
        }

        [Fact]
        public void PlainTextLicenceIsRefusedAndCleared()
        {
            // The licence is built from fixed-width fields: three of 100 characters, one of 400,
            // then a year. Stored this way it is expected to be refused as damaged.
            LicenceManager.Set("user_info", "KRZAK".PadRight(100) + "ul. Polna 1".PadRight(100) + "00-001 Pcim".PadRight(100) + "1234563218".PadRight(400) + "2025");
            LicenceManager.Set("user_nip", "1234563218");
            LicenceManager.Set("user_login", "firma");
            LicenceManager.Set("user_pass", "haslo");
            Form_REJESTR.state = "START";
            var d = new Dialogs();
            Form_REJESTR f;
            // The main window is constructed inside the using block, so messages shown during its
            // construction land in d, which is read only after disposal.
            using (d) f = new Form_REJESTR();
            // Checked before the next line writes another licence entry; the mf_api entry is then
            // pointed at the local port env.Port.
            bool cleared = LicenceManager.Get("user_info") == null;
            LicenceManager.Set("mf_api", "http://127.0.0.1:" + env.Port);
            Assert.Contains("Uszkodzona licencja (brak roku!!!)", d.All);
            Assert.True(cleared);
            // A refused licence leaves the window flagged to close, outside demo mode, and without
            // the "OK" right.
            Assert.True(Ui.Get<bool>(f, "czy_close"));
            Assert.False(f.main_demo);
            Assert.DoesNotContain("OK", Ui.Get<string[]>(f, "rights"));
            f.Dispose();
        }

        [Fact]
        public void LicenceServiceRefusalKeepsTheDialogOpenThenDemo()
        {
            var log = new form_name("CV_REJESTR 1.00a05");
            log.Show();
            Assert.Equal("CV_REJESTR 1.00a05", log.Text);
            // The NIP is typed with dashes, as a user would enter it.
            Ui.Ctl<TextBox>(log, "tb_nip").Text = "123-456-32-18";
            Ui.Ctl<TextBox>(log, "tb_login").Text = "firma";
            Ui.Ctl<TextBox>(log, "tb_pass").Text = "haslo";
            var d = new Dialogs();
            // The click runs inside env.Proxy()'s using block, so whatever Proxy sets up lasts
            // only for this one request.
            using (env.Proxy()) Ui.Click(log, "bt_get", d);
            d.Dispose();
            Assert.Contains("ERROR: brak licencji", d.All);
            // After the refusal the dialog stays open and no licence is stored.
            Assert.True(log.Visible);
            Assert.Null(LicenceManager.Get("user_info"));
            // Choosing demo instead sets Tag to "DEMO" and hides the window.
            Ui.Click(log, "bt_demo");
            Assert.Equal("DEMO", log.Tag);
            Assert.False(log.Visible);
        }
    }
}
