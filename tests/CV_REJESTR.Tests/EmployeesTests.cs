/*
 * Exercises the employees' card, form_prc, against the test databases. It covers adding,
 * correcting and blocking employees, setting a password at first login, absences and working
 * hours, the unit search and the list filter. Most tests log in with env.Login as ADMIN or as user
 * 0000, open the card through Card, act on its controls, and then check both the controls and rows
 * in CV_PRA, CV_PRA_DAYS and CV_PRA_LOG through env.Scalar. Employees added by one test stay in
 * the shared database, so every row count filters on its own login or surname.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CV_REJESTR;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class EmployeesTests
    {
        readonly TestEnv env;
        public EmployeesTests(TestEnv env) { this.env = env; }

        /// <summary>The employees' card as the main window opens it for the logged-in user.</summary>
        static form_prc Card(Form_REJESTR f, string tryb)
        {
            // Both database descriptors, the parameter record rek_par1 and the logged-in user are
            // taken from the main window; tryb is ADMIN or USER in these tests.
            var prc = new form_prc(Ui.Get<dane_bazy>(f, "db1"), Ui.Get<dane_bazy>(f, "db2"), f.rek_par1, Ui.Get<CV_user>(f, "akt_user"), tryb);
            prc.Show();
            // DoEvents processes pending window messages, so work queued while the card was shown
            // is finished before the caller reads its grids.
            Application.DoEvents();
            return prc;
        }

        /// <summary>Adds an employee of unit 1 through the card, as ADMIN.</summary>
        void NewEmployee(string imie, string nazwisko, string login, string haslo)
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_prc prc = Card(f, "ADMIN");
            // The first bt_new click opens a blank record; the second one, after the fields are
            // filled, saves it.
            Ui.Click(prc, "bt_new");
            Ui.Ctl<TextBox>(prc, "k_im").Text = imie;
            Ui.Ctl<TextBox>(prc, "k_naz").Text = nazwisko;
            Ui.Ctl<TextBox>(prc, "k_log").Text = login;
            Ui.Ctl<TextBox>(prc, "k_has").Text = haslo;
            Ui.Ctl<TextBox>(prc, "k_firma").Text = "1";
            Ui.Click(prc, "bt_new");
            prc.Close();
            f.Close();
        }

        /// <summary>
        /// Only visible rows are counted, so the result reflects what the card's search has hidden.
        /// </summary>
        static int Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Count(r => r.Visible);

        /// <summary>
        /// Returns the surnames of the visible rows in grid order.
        /// </summary>
        static string[] Surnames(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells["nazwisko"].Value.ToString()).ToArray();

        [Fact]
        public void NewEmployeeLogsInAndBlockedOneCannot()
        {
            NewEmployee("Jan", "Testowy", "jtest", "Tajne1");
            // The new employee is looked up in cvt_bis.CVC_PRA of the second database.
            Assert.Equal(1L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM cvt_bis.CVC_PRA WHERE login='JTEST' AND nazwisko='Testowy'")));

            Form_REJESTR f = env.Login("jtest", "Tajne1");
            Assert.Equal("USER", Form_REJESTR.state);
            f.Close();

            f = env.Login("ADMIN", "admin");
            form_prc prc = Card(f, "ADMIN");
            DataGridView grid1 = Ui.Ctl<DataGridView>(prc, "grid1");
            Ui.Choose(grid1, "nazwisko", "Testowy");
            // The refresh link is called directly with null arguments. Afterwards grid2 must hold
            // at least one row for the chosen employee and show its time_in column.
            Ui.Call(prc, "lb_ref_LinkClicked", null, null);
            DataGridView grid2 = Ui.Ctl<DataGridView>(prc, "grid2");
            Assert.True(Rows(grid2) >= 1);
            Assert.True(grid2.Columns["time_in"].Visible);

            // Ticking ch_blok writes archiw='T' at once, without any save click, as the next line
            // checks.
            Ui.Ctl<CheckBox>(prc, "ch_blok").Checked = true;
            Assert.Equal("T", env.Scalar("SELECT archiw FROM CV_PRA WHERE login='JTEST'"));
            prc.Close();
            f.Close();
            f = env.Login("jtest", "Tajne1");
            // A blocked employee gets the same message as an unknown login.
            Assert.Equal("Błędne dane logowania!...", Ui.Ctl<Label>(f, "lab_user").Text);
            f.Close();
        }

        [Fact]
        public void EmployeeBlockedThroughTheAdminMenuIsRefusedAfterLogout()
        {
            NewEmployee("Adam", "Menuowy", "amenu", "Tajne2");

            Form_REJESTR f = env.Login("ADMIN", "admin");
            // Finds the top-level menu item by its text.
            MenuItem mi = f.Menu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Pracownicy");
            // PerformClick opens the card. The actions registered with When then choose the
            // employee, block it and close the card.
            using (new Dialogs().When<form_prc>(p =>
            {
                Ui.Choose(Ui.Ctl<DataGridView>(p, "grid1"), "nazwisko", "Menuowy");
                Ui.Ctl<CheckBox>(p, "ch_blok").Checked = true;
                p.Close();
            })) mi.PerformClick();
            Assert.Equal("T", env.Scalar("SELECT archiw FROM CV_PRA WHERE login='AMENU'"));

            // bt_log logs out. The login fields are then filled, and the password box's Leave
            // handler is called directly to run the login.
            Ui.Click(f, "bt_log");
            Ui.Ctl<TextBox>(f, "tb_login").Text = "amenu";
            Ui.Ctl<TextBox>(f, "tb_pass").Text = "Tajne2";
            using (new Dialogs()) Ui.Call(f, "tb_pass_Leave", null, EventArgs.Empty);
            Assert.Equal("Błędne dane logowania!...", Ui.Ctl<Label>(f, "lab_user").Text);
            f.Close();
        }

        [Fact]
        public void EmployeeWithoutPasswordSetsItByRepeatingAtFirstLogin()
        {
            // The employee is saved with an empty password.
            NewEmployee("Ola", "Bezhasłowa", "obez", "");
            // At first login a form asks for the password again; the handler types the same
            // password and confirms with bt_ok.
            var d = new Dialogs().When<Form>(p =>
            {
                Ui.Ctl<TextBox>(p, "tb_pass").Text = "Nowe12";
                Ui.Ctl<Button>(p, "bt_ok").PerformClick();
            });
            Form_REJESTR f = env.Login("obez", "Nowe12", d);
            d.Dispose();
            Assert.Equal("USER", Form_REJESTR.state);
            // The stored haslo equals Encrypt of the new password with the same arguments, which
            // works only because Encrypt returns the same cipher text every time.
            Assert.Equal(test_bazy.Encrypt("Nowe12", true, "1234"), env.Scalar("SELECT haslo FROM CV_PRA WHERE login='OBEZ'"));
            f.Close();
            f = env.Login("obez", "Nowe12");
            Assert.Equal("USER", Form_REJESTR.state);
            f.Close();
        }

        [Fact]
        public void CardOpensOnAnEmptyEmployeeTable()
        {
            // A separate database gets empty tables created LIKE the real ones; IF NOT EXISTS lets
            // the test run again on the same server.
            env.Scalar("CREATE DATABASE IF NOT EXISTS cvt_pusta; CREATE TABLE IF NOT EXISTS cvt_pusta.CV_PRA LIKE CV_PRA; " +
                "CREATE TABLE IF NOT EXISTS cvt_pusta.CV_FIRMY LIKE CV_FIRMY; CREATE TABLE IF NOT EXISTS cvt_pusta.CV_PRA_LOG LIKE CV_PRA_LOG");
            Form_REJESTR f = env.Login("ADMIN", "admin");
            var pusta = new dane_bazy { Server = "127.0.0.1", Database = "cvt_pusta", User = TestEnv.DbUser, Password = TestEnv.DbPass };
            // Only the first database is swapped for the empty one; the second still comes from
            // the main window.
            var prc = new form_prc(pusta, Ui.Get<dane_bazy>(f, "db2"), f.rek_par1, Ui.Get<CV_user>(f, "akt_user"), "ADMIN");
            prc.Show();
            // An empty employee table yields zero rows instead of an error.
            Assert.Equal(0, Ui.Ctl<DataGridView>(prc, "grid1").Rows.Count);
            prc.Close();
            f.Close();
        }

        [Fact]
        public void UnitSearchClosedWithoutAChoiceKeepsTheUnit()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_prc prc = Card(f, "ADMIN");
            // Selects the row with kod 0, and bt_kor puts it into correction mode before the unit
            // is set to 1.
            Ui.Choose(Ui.Ctl<DataGridView>(prc, "grid1"), "kod", 0);
            Ui.Click(prc, "bt_kor");
            TextBox firma = Ui.Ctl<TextBox>(prc, "k_firma");
            firma.Text = "1";
            // Opens the unit search through the lb_seek link, types a town and runs the Leave
            // handler to fill the results. It then hands the search form to wybor, which decides
            // how the search ends.
            void Szukaj(Action<form_seek_ktr> wybor)
            {
                using (new Dialogs().When<form_seek_ktr>(s =>
                {
                    Ui.Ctl<TextBox>(s, "pole_seek").Text = "Pcim";
                    Ui.Call(s, "pole_seek_Leave", null, EventArgs.Empty);
                    Application.DoEvents();
                    wybor(s);
                })) Ui.Call(prc, "lb_seek_LinkClicked", null, null);
            }
            // Escape clears the search text, then closes the dialog, though a row was entered.
            Szukaj(s =>
            {
                // Two presses of Escape (char 27): the first clears the search text, the second
                // closes the form.
                Ui.Call(s, "form_ktr_seek_KeyPress", null, new KeyPressEventArgs((char)27));
                Ui.Call(s, "form_ktr_seek_KeyPress", null, new KeyPressEventArgs((char)27));
            });
            // Closing without a choice keeps the unit at 1.
            Assert.Equal("1", firma.Text);
            // Enter in the result grid takes the chosen row's code, 2, into k_firma.
            Szukaj(s => Ui.Call(s, "grid1_KeyDown", null, new KeyEventArgs(Keys.Enter)));
            Assert.Equal("2", firma.Text);
            prc.Close();
            f.Close();
        }

        [Fact]
        public void NewEmployeeRefusals()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            // has_dl sets the minimum password length. With 5, "abc" (3 characters) is refused and
            // "abcdef" (6) passes on to the next check.
            f.rek_par1["has_dl"] = "5";
            form_prc prc = Card(f, "ADMIN");
            Ui.Click(prc, "bt_new");
            Ui.Ctl<TextBox>(prc, "k_firma").Text = "1";
            Ui.Ctl<TextBox>(prc, "k_has").Text = "abc";
            // One collector serves all four clicks, so d.Texts lists the messages in click order,
            // each as title|text (the surname message has an empty title).
            var d = new Dialogs();
            Ui.Click(prc, "bt_new", d);
            Ui.Ctl<TextBox>(prc, "k_has").Text = "abcdef";
            Ui.Click(prc, "bt_new", d);
            Ui.Ctl<TextBox>(prc, "k_im").Text = "Ewa";
            Ui.Click(prc, "bt_new", d);
            Ui.Ctl<TextBox>(prc, "k_naz").Text = "Bezfirmowa";
            // Unit 0 counts as no unit, so the last save is refused too.
            Ui.Ctl<TextBox>(prc, "k_firma").Text = "0";
            Ui.Click(prc, "bt_new", d);
            d.Dispose();
            Assert.Equal(new[] { "Zbyt krótkie hasło...|Hasło musi mieć co najmniej: 5 znaków",
                "Nic z tego...|Nie możesz wprowadzić pracownika bez imienia.",
                "|Musisz podać nazwisko pracownika...",
                "Nic z tego...|Musisz wskazać jednostkę organizacyjną tego pracownika..." }, d.Texts.ToArray());
            // None of the refused saves left a row behind.
            Assert.Equal(0L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_PRA WHERE nazwisko='Bezfirmowa'")));
            prc.Close();
            f.Close();
        }

        [Fact]
        public void CorrectedAdministratorKeepsTheRightAndLogsIn()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_prc prc = Card(f, "ADMIN");
            Ui.Choose(Ui.Ctl<DataGridView>(prc, "grid1"), "kod", 0);
            // The row with kod 0 has the administrator box ticked.
            Assert.True(Ui.Ctl<CheckBox>(prc, "ch_admin").Checked);
            Ui.Click(prc, "bt_kor");
            Ui.Ctl<TextBox>(prc, "k_firma").Text = "1";
            Ui.Ctl<TextBox>(prc, "tb_stan").Text = "Kierownik";
            Ui.Click(prc, "bt_new");
            // After the correction, admin is still 'T', and the new position and unit are saved.
            Assert.Equal("T|Kierownik|1", env.Scalar("SELECT CONCAT(admin,'|',stanowisko,'|',firma) FROM CV_PRA WHERE kod=0"));
            prc.Close();
            f.Close();
            // A new login still reaches state ADMIN, so the correction kept the right.
            f = env.Login("ADMIN", "admin");
            Assert.Equal("ADMIN", Form_REJESTR.state);
            f.Close();
        }

        [Fact]
        public void AbsenceAndHoursSavedThenCancelled()
        {
            Form_REJESTR f = env.Login("0000", "0000");
            form_prc prc = Card(f, "USER");
            // Works on employee kod 1 as the ordinary user 0000 in USER mode.
            Ui.Choose(Ui.Ctl<DataGridView>(prc, "grid1"), "kod", 1);
            Ui.Ctl<ComboBox>(prc, "cb_pow").SelectedValue = "ZW";
            // Answers Yes to every question, so the absence save is confirmed.
            var d = new Dialogs(s => DialogResult.Yes);
            Ui.Click(prc, "bt_dop", d);
            // 25:00 is not a valid hour, so this save is refused with a message and nothing is
            // written until valid times follow.
            Ui.Ctl<TextBox>(prc, "tb_god").Text = "25:00";
            Ui.Click(prc, "bt_zap", d);
            Ui.Ctl<TextBox>(prc, "tb_god").Text = "08:00";
            Ui.Ctl<TextBox>(prc, "tb_gdo").Text = "12:30";
            Ui.Click(prc, "bt_zap", d);
            d.Dispose();
            Assert.Contains("Czy zapisać zwolnienie lekarskie - dni: 1?", d.All);
            Assert.Contains("Wpisz jakieś lepsze godziny od-do...", d.All);
            // Rodzaj 'P' is the absence dated today with reason ZW, and 'C' is the hours row
            // 08:00-12:30.
            Assert.Equal(1L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_PRA_DAYS WHERE kod=1 AND rodzaj='P' AND powod='ZW' AND data_od=CURDATE()")));
            Assert.Equal("08:00-12:30", env.Scalar("SELECT CONCAT(godz_od,'-',godz_do) FROM CV_PRA_DAYS WHERE kod=1 AND rodzaj='C'"));

            DataGridView grid2 = Ui.Ctl<DataGridView>(prc, "grid2");
            // grid2 lists both saved rows, the absence and the hours.
            Assert.Equal(2, Rows(grid2));
            Ui.Choose(grid2, "rodzaj", "P");
            // dk1_Click marks only the selected absence row with status DEL; the hours row keeps
            // an empty status.
            Ui.Call(prc, "dk1_Click", null, EventArgs.Empty);
            Assert.Equal("DEL", env.Scalar("SELECT status FROM CV_PRA_DAYS WHERE kod=1 AND rodzaj='P'"));
            Assert.Equal("", env.Scalar("SELECT status FROM CV_PRA_DAYS WHERE kod=1 AND rodzaj='C'"));
            prc.Close();
            f.Close();
        }

        [Fact]
        public void SearchFiltersTheListAndKeepsItsColumns()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            form_prc prc = Card(f, "ADMIN");
            DataGridView grid1 = Ui.Ctl<DataGridView>(prc, "grid1");
            TextBox seek = Ui.Ctl<TextBox>(prc, "pole_seek");
            // The full row count is taken before any filter, to compare once the search is
            // cleared.
            int all = Rows(grid1);
            Assert.True(grid1.Columns["nazwisko"].Visible);
            // The password column is loaded but hidden.
            Assert.False(grid1.Columns["haslo"].Visible);

            // A number finds the code; a text the surname (the code 0 of the administrator too).
            seek.Text = "1";
            // A number filters on the code, so only the employee with code 1 is left.
            Assert.Equal(new[] { "Kapturek" }, Surnames(grid1));
            seek.Text = "Kapt";
            // A text filter leaves two rows here, and the surname column stays visible.
            Assert.Equal(new[] { "Kapturek", "Matołek" }, Surnames(grid1));
            Assert.True(grid1.Columns["nazwisko"].Visible);
            seek.Text = "";
            // Clearing the text shows all rows again.
            Assert.Equal(all, Rows(grid1));

            // Choosing a row fills the edit boxes from it.
            Ui.Choose(grid1, "nazwisko", "Kapturek");
            Assert.Equal("Kapturek", Ui.Ctl<TextBox>(prc, "k_naz").Text);
            Assert.Equal("0000", Ui.Ctl<TextBox>(prc, "k_has").Text);
            prc.Close();
            f.Close();
        }
    }
}
