/*
 * Exercises the companies card form_firmy and the form_new_ktr dialog against the test database.
 * Card builds the card the way the main window does, and Seek types into the search box and runs
 * its Leave handler directly. The tests cover searching, correcting, archiving, adding a company
 * from the card, each company's bank account, disposal of the card with a message box it owns, the
 * register checks, and the new-company dialog's refusals. Message boxes are answered by a Dialogs
 * object, either with a fixed answer or one chosen by text, and assertions read the boxes' texts
 * it records.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV_REJESTR;
using MySql.Data.MySqlClient;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class CompaniesTests
    {
        readonly TestEnv env;
        public CompaniesTests(TestEnv env) { this.env = env; }

        /// <summary>The companies' card as the main window's button opens it.</summary>
        static form_firmy Card(Form_REJESTR f)
        {
            // The database settings, parameter row and user are read from the login window, partly
            // from its non-public fields through Ui.Get.
            var ff = new form_firmy(Ui.Get<dane_bazy>(f, "db1"), Ui.Get<dane_bazy>(f, "db2"), f.rek_par1, Ui.Get<CV_user>(f, "akt_user"));
            ff.Show();
            // Lets the shown card handle pending messages before the test reads its grid.
            Application.DoEvents();
            return ff;
        }

        /// <summary>Text in the search box, then leaving it, which runs the card's filter.</summary>
        static string[] Seek(form_firmy ff, string s)
        {
            Ui.Ctl<TextBox>(ff, "pole_seek").Text = s;
            // Called directly, since no focus change happens in the test.
            Ui.Call(ff, "pole_seek_Leave", null, EventArgs.Empty);
            Application.DoEvents();
            // The nazwa of each row the filter leaves.
            return Ui.Ctl<DataGridView>(ff, "grid1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nazwa"].Value.ToString()).ToArray();
        }

        [Fact]
        public void CardListsFiltersCorrectsAndArchives()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_firmy ff = Card(f);
            DataGridView g = Ui.Ctl<DataGridView>(ff, "grid1");
            // At least two seeded companies.
            Assert.True(g.Rows.Count >= 2);
            Assert.True(g.Columns["opis_1"].Visible);
            Assert.False(g.Columns["cv_ktr_id"].Visible);

            // Four different search texts each leave only the company named Bełkot.
            Assert.Equal(new[] { "Bełkot" }, Seek(ff, "#2"));
            Assert.Equal(new[] { "Bełkot" }, Seek(ff, "Pcim"));
            Assert.Equal(new[] { "Bełkot" }, Seek(ff, "120-456"));
            Assert.Equal(new[] { "Bełkot" }, Seek(ff, "1204567800"));
            Assert.True(g.Columns["opis_1"].Visible);

            // Choosing the row with kod 2 loads that company into the card's fields.
            Ui.Choose(Ui.Ctl<DataGridView>(ff, "grid1"), "kod", 2);
            Assert.Equal("Bełkot", Ui.Ctl<TextBox>(ff, "p_naz").Text);
            Assert.Equal("02-234", Ui.Ctl<TextBox>(ff, "p_kdp").Text);
            // The city is compared trimmed, so surrounding spaces in the field do not matter.
            Assert.Equal("Pcim", Ui.Ctl<TextBox>(ff, "p_msi").Text.Trim());

            Ui.Click(ff, "bt_kor");
            Ui.Ctl<TextBox>(ff, "p_n2").Text = "Oddział Pcim";
            // Every box gets Yes, so the check-digit question is accepted and the correction is
            // stored.
            var d = new Dialogs(s => DialogResult.Yes);
            Ui.Click(ff, "bt_new", d);
            d.Dispose();
            Assert.Contains("Podany NIP wygląda na błędny", d.All);
            Assert.Equal("Oddział Pcim", env.Scalar("SELECT nazwa_2 FROM CV_FIRMY WHERE kod=2"));

            // Each radio button writes the archive flag at once: "T" when archived, "" when active
            // again.
            Ui.Ctl<RadioButton>(ff, "rb_OLD").Checked = true;
            Assert.Equal("T", env.Scalar("SELECT archiw FROM CV_FIRMY WHERE kod=2"));
            Ui.Ctl<RadioButton>(ff, "rb_AKT").Checked = true;
            Assert.Equal("", env.Scalar("SELECT archiw FROM CV_FIRMY WHERE kod=2"));
            ff.Close();
            f.Close();
        }

        [Fact]
        public void NewCompanyFromTheCardIsFoundByItsFilter()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_firmy ff = Card(f);
            // A NIP with dashes in the search box arrives in the new dialog without them.
            Ui.Ctl<TextBox>(ff, "pole_seek").Text = "777-000-00-11";
            var d = new Dialogs().When<form_new_ktr>(n =>
            {
                Assert.Equal("7770000011", Ui.Ctl<TextBox>(n, "p_nip").Text);
                Ui.Ctl<TextBox>(n, "p_naz").Text = "Biuro";
                Ui.Ctl<TextBox>(n, "p_n1").Text = "Biuro Rachunkowe";
                Ui.Ctl<TextBox>(n, "p_kdp").Text = "60-001";
                Ui.Ctl<TextBox>(n, "p_msi").Text = "Poznań";
                Ui.Ctl<TextBox>(n, "p_adr").Text = "ul. Polna 3";
                // A successful save closes the dialog, and the card continues with the new
                // company.
                Ui.Ctl<Button>(n, "bt_save").PerformClick();
            });
            Ui.Click(ff, "bt_new", d);
            d.Dispose();
            Assert.Equal("7770000011", Ui.Ctl<TextBox>(ff, "pole_seek").Text);
            int kod = Convert.ToInt32(env.Scalar("SELECT kod FROM CV_FIRMY WHERE nip_0='7770000011'"));
            // The new company took the highest kod.
            Assert.Equal(kod, Convert.ToInt32(env.Scalar("SELECT MAX(kod) FROM CV_FIRMY")));
            // The short name is upper case, and nazwa_3 is the postal code, a space and the city.
            Assert.Equal("BIURO|60-001 Poznań|ul. Polna 3", env.Scalar("SELECT CONCAT(nazwa,'|',nazwa_3,'|',nazwa_4) FROM CV_FIRMY WHERE kod=@p0", kod));
            Assert.Equal(new[] { "BIURO" }, Seek(ff, "7770000011"));
            ff.Close();
            f.Close();
        }

        [Fact]
        public void CardShowsAndSavesEachCompanysOwnAccount()
        {
            // Only kod 1 gets an account, kod 2 is archived, and both get a fixed time_upd, so any
            // later write to either row shows up.
            env.Scalar("UPDATE CV_FIRMY SET konto_ban=IF(kod=1, '61 1090 1014 0000 0712 1981 2874', ''), archiw=IF(kod=2, 'T', ''), time_upd='2020-01-02 03:04:05' WHERE kod IN (1,2)");
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_firmy ff = Card(f);
            DataGridView g = Ui.Ctl<DataGridView>(ff, "grid1");
            Ui.Choose(g, "kod", 1);
            Assert.Equal("61 1090 1014 0000 0712 1981 2874", Ui.Ctl<TextBox>(ff, "p_bnk").Text);
            Ui.Choose(g, "kod", 2);
            // Kod 2 shows its own empty account, not the one left over from kod 1.
            Assert.Equal("", Ui.Ctl<TextBox>(ff, "p_bnk").Text);
            // Browsing from an active to an archived company writes nothing.
            Assert.Equal(2L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_FIRMY WHERE kod IN (1,2) AND time_upd='2020-01-02 03:04:05'")));
            // Kod 2 is made active again so that it can be corrected.
            env.Scalar("UPDATE CV_FIRMY SET archiw='' WHERE kod=2");
            Ui.Click(ff, "bt_kor");
            using (var d = new Dialogs(s => DialogResult.Yes)) Ui.Click(ff, "bt_new", d);
            // Saving kod 2 keeps its account empty.
            Assert.Equal("", env.Scalar("SELECT konto_ban FROM CV_FIRMY WHERE kod=2"));
            ff.Close();
            f.Close();
        }

        [Fact]
        public void CardFromTheMainWindowIsDisposedWithTheMessagesItOwns()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_firmy card = null;
            // Every box gets No; the script runs on the card that the main window's handler opens,
            // and a correction attempt leaves exactly one box owned by the card.
            var d = new Dialogs(s => DialogResult.No).When<form_firmy>(ff =>
            {
                card = ff;
                Ui.Choose(Ui.Ctl<DataGridView>(ff, "grid1"), "kod", 2);
                Ui.Ctl<Button>(ff, "bt_kor").PerformClick();
                Ui.Ctl<Button>(ff, "bt_new").PerformClick();
                Assert.Single(ff.OwnedForms);
                ff.Close();
            });
            // The main window's button handler is called directly.
            using (d) Ui.Call(f, "bt_ktr_Click", null, EventArgs.Empty);
            // Left undisposed, the card and the message box it owns reach Mono's finalizer
            // together, and the box's Dispose(false) lays out the card's text boxes there.
            Assert.True(card.IsDisposed);
            Assert.Empty(card.OwnedForms);
            f.Close();
        }

        [Fact]
        public void RegisterChecksAreStoredAndShown()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_firmy ff = Card(f);
            Ui.Choose(Ui.Ctl<DataGridView>(ff, "grid1"), "kod", 1);
            Ui.Click(ff, "bt_kor");
            // The account is typed without spaces; the stored form below groups it as two digits,
            // then blocks of four.
            Ui.Ctl<TextBox>(ff, "p_nip").Text = "123-456-32-18";
            Ui.Ctl<TextBox>(ff, "p_bnk").Text = "61109010140000071219812874";
            Ui.Click(ff, "bt_new");
            Assert.Equal("61 1090 1014 0000 0712 1981 2874", env.Scalar("SELECT konto_ban FROM CV_FIRMY WHERE kod=1"));

            // Each check writes its result into the card's label.
            Ui.Call(ff, "ld_vat_Click", null, EventArgs.Empty);
            Assert.StartsWith("Status VAT: Czynny (", Ui.Ctl<Label>(ff, "lab_stv").Text);
            Ui.Call(ff, "lab_test_knt_LinkClicked", null, null);
            Assert.StartsWith("Weryfikacja konta: POPRAWNE (", Ui.Ctl<Label>(ff, "lab_stk").Text);
            using (var c = new MySqlConnection(env.Cs))
            {
                // Reads back the stored results of both checks for kod 1.
                CV_ktr k = cv_proc.get_ktr_info(c, 1, "F");
                Assert.Equal("TAK", k.konto_ok);
                Assert.NotEqual("", k.ask_k_ID);
                Assert.Equal("Czynny", k.status_VAT);
            }

            // Yes only to the box offering the REGON data, OK to any other.
            var d = new Dialogs(s => s.StartsWith("Dane z bazy REGON") ? DialogResult.Yes : DialogResult.OK);
            using (d) Ui.Call(ff, "ld_reg_Click", null, EventArgs.Empty);
            Assert.Contains("Czy chcesz zaktualizować kartotekę", d.All);
            // The address lines are replaced by the register's upper-case data.
            Assert.Equal("01-234 KOZIA WÓLKA|UL. ŚPIĄCEJ ŻABY 12", env.Scalar("SELECT CONCAT(nazwa_3,'|',nazwa_4) FROM CV_FIRMY WHERE kod=1"));
            ff.Close();
            f.Close();
        }

        [Fact]
        public void NewCompanyDialogRefusesBadNipAndMissingNames()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            var tab = cv_proc.fill_ktr(env.Cs);
            // The dialog opens with the passed NIP "123" already filled in.
            var n = new form_new_ktr(env.Cs, tab, new CV_ktr { nip = "123" }, Ui.Get<CV_user>(f, "akt_user"), f.rek_par1);
            n.Show();
            var d = new Dialogs(s => DialogResult.No);
            Ui.Click(n, "bt_save", d);
            Ui.Ctl<TextBox>(n, "p_nip").Text = "1234567890";
            Ui.Click(n, "bt_save", d);
            Ui.Ctl<TextBox>(n, "p_naz").Text = "Zly";
            Ui.Click(n, "bt_save", d);
            Ui.Ctl<TextBox>(n, "p_n1").Text = "Zły NIP";
            Ui.Ctl<TextBox>(n, "p_adr").Text = "ul. Krzywa 1";
            Ui.Ctl<TextBox>(n, "p_msi").Text = "Radom";
            // "Radom" alone makes the city line non-empty and the address is filled, so no address
            // warning comes before the question.
            Ui.Click(n, "bt_save", d);
            d.Dispose();
            Assert.Equal(new[] { "NIP musi mieć min.8 cyfr (lub zero)|Nie możesz wprowadzić nowego klienta bez poprawnego NIP-u.",
                "|Musisz zdefiniować nazwę skróconą klienta...",
                "|Przynajmniej pierwsza linia nazwy klienta musi być wypełniona." }, d.Texts.Take(3).ToArray());
            Assert.StartsWith("Dobrze się zastanów", d.Texts[3]);
            // Tag is still the passed CV_ktr with kod 0.
            Assert.Equal(0, ((CV_ktr)n.Tag).kod);
            // Answering No wrote nothing.
            Assert.Equal(0L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_FIRMY WHERE nip_0='1234567890' AND nazwa='ZLY'")));
            n.Close();
            f.Close();
        }
    }
}
