/*
 * Drives form_kat through the logged-in main window and checks the results in the database with
 * the TestEnv, Ui and Dialogs helpers. Being in the "app" collection, these tests do not run in
 * parallel with other classes of that collection. The first test adds a documents category as one
 * user, checks that another user sees it only under documents, corrects its name and reopens the
 * list to read the stored value. The second checks that an empty code or name is refused with its
 * message and writes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CV_REJESTR;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class CategoriesTests
    {
        readonly TestEnv env;
        public CategoriesTests(TestEnv env) { this.env = env; }

        /// <summary>
        /// The category codes in grid order.
        /// </summary>
        static string[] Codes(form_kat k) => Ui.Ctl<DataGridView>(k, "grid1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["kategoria"].Value.ToString()).ToArray();

        /// <summary>Opens a menu item of the logged-in main window and runs the script in the dialog it shows.</summary>
        static void FromMenu(Form_REJESTR f, string pozycja, Action<form_kat> script)
        {
            // Searches the top-level menu items and their direct children by text; First throws
            // when no item matches.
            MenuItem mi = f.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(m.MenuItems.Cast<MenuItem>())).First(m => m.Text == pozycja);
            // The script, then Close, runs on the form_kat that the click shows, so PerformClick
            // returns after the dialog ends.
            using (new Dialogs().When<form_kat>(k => { script(k); k.Close(); })) mi.PerformClick();
        }

        [Fact]
        public void CategoryOfOneKindIsListedOnlyThereAndKeepsItsCorrection()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            FromMenu(f, "Kategorie dokumentów", k =>
            {
                // A documents category seeded in the test database.
                Assert.Contains("000000", Codes(k));
                Ui.Click(k, "bt_new");
                Ui.Ctl<TextBox>(k, "tb_kod").Text = "DOK001";
                Ui.Ctl<TextBox>(k, "tb_naz").Text = "Umowy";
                Ui.Click(k, "bt_save");
            });
            f.Close();

            // A second login sees what ADMIN saved; categories are not per user.
            f = env.Login("0000", "0000");
            string[] zdarzenia = null;
            FromMenu(f, "Kategorie zdarzeń", k => zdarzenia = Codes(k));
            // Exactly the seeded events code: DOK001, saved as kind D, is not listed here.
            Assert.Equal(new[] { "111111" }, zdarzenia);
            FromMenu(f, "Kategorie dokumentów", k =>
            {
                // Choosing the row enters it, which sets akt_id, so this save is an UPDATE.
                Ui.Choose(Ui.Ctl<DataGridView>(k, "grid1"), "kategoria", "DOK001");
                Ui.Ctl<TextBox>(k, "tb_naz").Text = "Umowy i aneksy";
                Ui.Click(k, "bt_save");
            });
            string nazwa = null;
            // A freshly opened dialog reloads from the database, so the name read here is the
            // stored one.
            FromMenu(f, "Kategorie dokumentów", k =>
            {
                DataGridView g = Ui.Ctl<DataGridView>(k, "grid1");
                nazwa = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["kategoria"].Value.ToString() == "DOK001").Cells["nazwa"].Value.ToString();
            });
            Assert.Equal("Umowy i aneksy", nazwa);
            f.Close();
        }

        [Fact]
        public void EmptyCodeOrNameIsRefused()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            // Built directly with the main window's fields, for kind "E".
            var k = new form_kat("E", Ui.Get<dane_bazy>(f, "db1"), Ui.Get<dane_bazy>(f, "db2"), f.rek_par1, Ui.Get<CV_user>(f, "akt_user"), Form_REJESTR.state);
            k.Show();
            Ui.Click(k, "bt_new");
            Ui.Ctl<TextBox>(k, "tb_naz").Text = "Bez kodu";
            var d = new Dialogs();
            // The first save has a name but no code.
            Ui.Click(k, "bt_save", d);
            Ui.Ctl<TextBox>(k, "tb_kod").Text = "EV9";
            // A single space trims to empty, so the name message follows.
            Ui.Ctl<TextBox>(k, "tb_naz").Text = " ";
            Ui.Click(k, "bt_save", d);
            d.Dispose();
            // Each message is recorded as caption, bar, text, in order.
            Assert.Equal(new[] { "Nic z tego...|Musisz podać kod kategorii...", "Nic z tego...|Musisz podać nazwę kategorii..." }, d.Texts.ToArray());
            // Neither refused attempt wrote a row.
            Assert.Equal(0L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_KAT WHERE kategoria='EV9' OR nazwa='Bez kodu'")));
            k.Close();
            f.Close();
        }
    }
}
