/*
 * Checks the main window's login flow: which menu each role gets, how a session is written to
 * CV_PRA_LOG and closed at logout, that a start without euro rates still reaches the login, and
 * the messages for refused logins. The static Form_REJESTR.state shows each outcome: ADMIN, USER,
 * LOGIN, START after logout, or empty after a wrong password.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class MainWindowTests
    {
        readonly TestEnv env;
        public MainWindowTests(TestEnv env) { this.env = env; }

        /// <summary>
        /// Returns the top-level menu texts in display order.
        /// </summary>
        static string[] Menu(Form f) => f.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();

        [Fact]
        public void AdminLoginShowsAdminMenuAndLogsTheSession()
        {
            Form_REJESTR f = env.Login("ADMIN", "admin");
            Assert.Equal("ADMIN", Form_REJESTR.state);
            Assert.Equal(new[] { "Ustawienia", "Pracownicy", "Kategorie dokumentów", "Kategorie zdarzeń", "Zamknij" }, Menu(f));
            // The session's ticks value finds its log row, which has time_in and no time_out while
            // the user is logged in.
            long ticks = Ui.Get<CV_user>(f, "akt_user").ticks;
            Assert.NotNull(env.Scalar("SELECT time_in FROM CV_PRA_LOG WHERE ticks=@p0 AND time_out IS NULL", ticks));

            // Logging out sets state START and fills time_out in exactly that one row.
            Ui.Click(f, "bt_log");
            Assert.Equal("START", Form_REJESTR.state);
            Assert.Equal(1L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_PRA_LOG WHERE ticks=@p0 AND time_out IS NOT NULL", ticks)));
            f.Close();
        }

        [Fact]
        public void StartWithoutEuroRatesReachesTheLogin()
        {
            // Removing every euro rate from CV_TBK must not stop the start before the login.
            env.Scalar("DELETE FROM CV_TBK WHERE waluta='EUR'");
            Form_REJESTR f = env.Start();
            Assert.Equal("LOGIN", Form_REJESTR.state);
            f.Close();
        }

        [Fact]
        public void UserLoginShowsUserMenu()
        {
            Form_REJESTR f = env.Login("0000", "0000");
            Assert.Equal("USER", Form_REJESTR.state);
            Assert.Equal(new[] { "Programy pomocnicze", "Opcje dodatkowe", "Koniec pracy" }, Menu(f));
            f.Close();
        }

        [Fact]
        public void WrongPasswordUnknownLoginAndEmptyFieldAreRefused()
        {
            Form_REJESTR f = env.Login("ADMIN", "zle");
            Assert.Equal("", Form_REJESTR.state);
            Assert.Equal("Błędne hasło...", Ui.Ctl<Label>(f, "lab_user").Text);
            f.Close();

            f = env.Login("NIKT", "admin");
            Assert.Equal("Błędne dane logowania!...", Ui.Ctl<Label>(f, "lab_user").Text);
            f.Close();

            // An empty password is reported in a message box rather than in lab_user, so a Dialogs
            // collector has to catch it.
            var d = new Dialogs();
            f = env.Login("ADMIN", "", d);
            Assert.Contains("Ani login, ani hasło nie mogą być puste...", d.All);
            d.Dispose();
            f.Close();
        }
    }
}
