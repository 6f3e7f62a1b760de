/*
 * Checks that clicking the refresh link of the exchange-rate window fills CV_TBK from the local
 * HTTP process through the test proxy. Both tests compare the stored USD rows from 90 days back to
 * today against a weekday count. The first test reaches the window through a login and its menu,
 * then checks the grid. The second builds the window directly and runs the refresh under en-US
 * culture.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CV_REJESTR;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class RatesTests
    {
        readonly TestEnv env;
        public RatesTests(TestEnv env) { this.env = env; }

        /// <summary>
        /// Counts weekdays from od through od+90 inclusive, which reaches today when od is today
        /// minus 90. For example, if od is a Monday, the 91 days are exactly 13 weeks, giving 65.
        /// </summary>
        static long WorkingDays(DateTime od) => Enumerable.Range(0, 91).Select(i => od.AddDays(i))
            .Count(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);

        /// <summary>
        /// Only rows carrying all three of these exact rates count, so a row stored with a misread
        /// number or date drops out of the total.
        /// </summary>
        long UsdRates(DateTime od) => Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_TBK WHERE waluta='USD' AND data>=@p0 AND kurs_sr=3.6412 AND kurs_kd=3.605 AND kurs_sd=3.6778", od));

        [Fact]
        public void RefreshFetchesTablesAAndCForTheMissingDays()
        {
            Form_REJESTR f = env.Login("0000", "0000");
            MenuItem opcje = f.Menu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Opcje dodatkowe");
            opcje.MenuItems.Cast<MenuItem>().First(m => m.Text == "Tabela kursów").PerformClick();
            tab_kur tk = Application.OpenForms.OfType<tab_kur>().Single();
            // The handler is invoked by reflection while the proxy routes the program's web
            // requests to the local process.
            using (env.Proxy()) Ui.Call(tk, "lab_ref_LinkClicked", null, null);

            DateTime od = DateTime.Now.Date.AddDays(-90);
            Assert.Equal(WorkingDays(od), UsdRates(od));
            // MySQL's DAYOFWEEK gives 1 for Sunday and 7 for Saturday, so this asserts that no
            // weekend rows were stored.
            Assert.Equal(0L, Convert.ToInt64(env.Scalar("SELECT COUNT(*) FROM CV_TBK WHERE data>=@p0 AND DAYOFWEEK(data) IN (1,7)", od)));

            DataGridView grid = Ui.Ctl<DataGridView>(tk, "grid_1");
            Assert.True(grid.Columns["kurs_sr"].Visible);
            Assert.False(grid.Columns["cv_tbk_id"].Visible);
            // The first row must be newer than the second, so the grid is sorted newest first;
            // this needs at least two rows.
            Assert.True(Convert.ToDateTime(grid.Rows[0].Cells["data"].Value) > Convert.ToDateTime(grid.Rows[1].Cells["data"].Value));
            tk.Close();
            f.Close();
        }

        [Fact]
        public void RefreshReadsTheServicesDatesAndRatesUnderAnyCulture()
        {
            DateTime od = DateTime.Now.Date.AddDays(-90);
            // Clearing the window first makes the refresh fetch every day again, whatever an
            // earlier test left in the shared database.
            env.Scalar("DELETE FROM CV_TBK WHERE data>=@p0", od);
            var kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var tk = new tab_kur(env.Cs, "M");
                tk.Show();
                using (env.Proxy()) Ui.Call(tk, "lab_ref_LinkClicked", null, null);
                tk.Close();
            }
            finally
            {
                // The culture is restored in finally so that a failed refresh cannot leave en-US
                // on the thread for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }
            Assert.Equal(WorkingDays(od), UsdRates(od));
        }
    }
}
