/*
 * Sets up one shared fixture for every test in the "app" collection. It finds the folder holding
 * stubs/services.py, starts that script with python3 on a free loopback port, and waits until the
 * port accepts connections. It then drops both test databases, writes an encrypted settings file
 * into a temporary working folder, and starts the program once. Dialogs answers the program's
 * modal windows from a Forms timer while a test drives it. Ui reaches controls, fields and
 * handlers by name through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CV_REJESTR;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CV_REJESTR.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<TestEnv> { }

    /// <summary>
    /// One MariaDB pair (cvt_main, cvt_bis) made by the program's own start, cv_opc.xml in a
    /// working folder pointing at it, and the stand-ins of stubs/ on a free local port.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public static readonly string DbUser = Environment.GetEnvironmentVariable("CV_TEST_DB_USER") ?? "cvtest";
        public static readonly string DbPass = Environment.GetEnvironmentVariable("CV_TEST_DB_PASS") ?? "cvtest";
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "cv_rejestr_tests");
        public readonly int Port;
        public readonly dane_bazy Db1 = Baza("cvt_main");
        public readonly dane_bazy Db2 = Baza("cvt_bis");
        readonly Process stub;
        readonly bool userFile;

        public TestEnv()
        {
            // Walks up from the output folder, one parent at a time, until it reaches the folder
            // holding stubs/services.py. TrimEnd makes GetDirectoryName drop a whole folder rather
            // than only a trailing slash.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "services.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // Binding to port 0 lets the system choose a free port. The listener is stopped again
            // so that the script can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            stub = Process.Start(new ProcessStartInfo("python3", "stubs/services.py " + Port) { WorkingDirectory = root, UseShellExecute = false, RedirectStandardError = true });
            // Redirected stderr is drained asynchronously into an empty handler so that the script
            // never blocks on a full pipe.
            stub.ErrorDataReceived += (s, e) => { };
            stub.BeginErrorReadLine();
            // Polls up to 50 times, 100 ms apart (about 5 s), until a connection succeeds. After
            // that, setup goes on either way.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; } catch { Thread.Sleep(100); }
            }
            // True only if no such file existed before the run, so Dispose removes only a file the
            // run created.
            userFile = !File.Exists(Path.Combine(Application.StartupPath, "CV_REJESTR.USER.XML"));
            LicenceManager.Set("mf_api", "http://127.0.0.1:" + Port);

            // Connects through the server's mysql database because the two test databases are
            // about to be dropped. Each run therefore starts without them.
            using (var c = new MySqlConnection(cv_proc.GetConnectionString(Baza("mysql"))))
            {
                c.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS cvt_main; DROP DATABASE IF EXISTS cvt_bis", c).ExecuteNonQuery();
            }
            Directory.CreateDirectory(WorkDir);
            // Making WorkDir current means any relative path the program opens resolves beside the
            // cv_opc.xml written there.
            Environment.CurrentDirectory = WorkDir;
            WriteSettings(Path.Combine(WorkDir, "cv_opc.xml"));
            Start().Close();
        }

        static dane_bazy Baza(string nazwa)
        {
            return new dane_bazy { Server = "127.0.0.1", Database = nazwa, User = DbUser, Password = DbPass };
        }

        public string Cs => cv_proc.GetConnectionString(Db1);

        /// <summary>The settings file as the server-settings dialog leaves it.</summary>
        public void WriteSettings(string path)
        {
            // Builds a one-row table named c_opc inside a DataSet named CV_REJESTR, with one
            // column per setting. Each value is passed through test_bazy.Encrypt before WriteXml
            // saves it.
            DataSet ds = new DataSet("CV_REJESTR");
            DataTable t = ds.Tables.Add("c_opc");
            string[] k = { "sq_name", "sq_baza", "sq_user", "sq_pass", "sq_name_bis", "sq_baza_bis", "sq_user_bis", "sq_pass_bis" };
            string[] v = { "127.0.0.1", Db1.Database, DbUser, DbPass, "127.0.0.1", Db2.Database, DbUser, DbPass };
            DataRow r = t.NewRow();
            for (int i = 0; i < k.Length; i++)
            {
                t.Columns.Add(k[i]);
                r[k[i]] = test_bazy.Encrypt(v[i], true, "1234");
            }
            t.Rows.Add(r);
            ds.WriteXml(path);
        }

        /// <summary>The program's main window, shown, after its start-up messages are answered.</summary>
        public Form_REJESTR Start()
        {
            // state is static, so it is reset before every construction. A value left by an
            // earlier window would otherwise carry into this one.
            Form_REJESTR.state = "START";
            Form_REJESTR f;
            // Message boxes are answered with OK only while the constructor runs. DoEvents then
            // lets the shown window process its pending messages.
            using (new Dialogs()) f = new Form_REJESTR();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>The main window after a login through its own fields.</summary>
        public Form_REJESTR Login(string login, string haslo, Dialogs d = null)
        {
            Form_REJESTR f = Start();
            Ui.Ctl<TextBox>(f, "tb_login").Text = login;
            Ui.Ctl<TextBox>(f, "tb_pass").Text = haslo;
            // A Dialogs is made here only when the caller passed none. A null in using disposes
            // nothing, so a caller's own Dialogs keeps answering until the caller disposes it.
            using (Dialogs own = d == null ? new Dialogs() : null) Ui.Call(f, "tb_pass_Leave", null, EventArgs.Empty);
            return f;
        }

        /// <summary>The stand-ins as the HTTP proxy, as the start command sets them, until disposed.</summary>
        public IDisposable Proxy()
        {
            // DefaultWebProxy is process-wide, which is why the assembly turns off parallel tests.
            // The returned Undo puts the previous proxy back.
            IWebProxy old = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            return new Undo(() => WebRequest.DefaultWebProxy = old);
        }

        sealed class Undo : IDisposable
        {
            readonly Action a;
            public Undo(Action a) { this.a = a; }
            public void Dispose() { a(); }
        }

        public object Scalar(string sql, params object[] par)
        {
            using (var c = new MySqlConnection(Cs))
            {
                c.Open();
                var cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < par.Length; i++) cmd.Parameters.AddWithValue("@p" + i, par[i]);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Kill sits in a try because the process may already have exited.
            try { stub.Kill(); } catch { }
            // The settings file the tests made beside the test host goes with them.
            if (userFile) File.Delete(Path.Combine(Application.StartupPath, "CV_REJESTR.USER.XML"));
        }
    }

    /// <summary>
    /// Answers the message boxes the program shows while it lives (they are modal); a Forms
    /// timer ticks inside their modal loop. Keeps their texts, "caption|text".
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// A Forms timer ticks on the UI thread, so it keeps firing inside the message loop of a
        /// modal box.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly Func<string, DialogResult> answer;
        readonly List<KeyValuePair<Type, Action<Form>>> scripts = new List<KeyValuePair<Type, Action<Form>>>();
        readonly List<Form> done = new List<Form>();
        ExceptionDispatchInfo error;

        public Dialogs(Func<string, DialogResult> answer = null)
        {
            this.answer = answer ?? (s => DialogResult.OK);
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because answering or closing a form during the loop
                // changes that collection.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    foreach (var sc in scripts)
                    {
                        // done is shared by all scripts, so each form instance gets only the first
                        // registered script matching its type, and only once.
                        if (sc.Key != f.GetType() || !f.Visible || done.Contains(f)) continue;
                        done.Add(f);
                        // BeginInvoke runs the script after the tick returns. A failing script is
                        // captured and its form closed, which ends that modal loop.
                        f.BeginInvoke(new Action(() =>
                        {
                            try { sc.Value(f); } catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); f.Close(); }
                        }));
                    }
                    // Message boxes are recognised by type name. Their text is read from the
                    // private field msgbox_text, and setting DialogResult closes the box with the
                    // chosen answer.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                    string txt = f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Texts.Add(txt);
                    f.DialogResult = this.answer(txt);
                }
            };
            timer.Start();
        }

        /// <summary>Runs the script on a modal form of type T the program opens.</summary>
        public Dialogs When<T>(Action<T> script) where T : Form
        {
            // Wraps the typed script so that it can be stored in the list keyed by Form type.
            scripts.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => script((T)f)));
            return this;
        }

        public string All => string.Join("\n", Texts);

        /// <summary>Stops answering; a script's failure is the test's.</summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // The script's exception is rethrown with its original stack only after the timer has
            // stopped.
            error?.Throw();
        }
    }

    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Ctl<T>(Control f, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a wrong type throws InvalidCastException.
            return (T)f.Controls.Find(name, true)[0];
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                // Looks the method up by name alone, so a name with overloads throws
                // AmbiguousMatchException.
                return o.GetType().GetMethod(name, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its stack. Throw never returns; the
                // plain throw after it only closes the path for the language's return rules.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        /// <summary>Makes the grid's row whose cell in that column shows the value the current one.</summary>
        public static void Choose(DataGridView g, string kolumna, object wartosc)
        {
            // Rows are matched on the string forms of the cell value and the wanted value, and the
            // first match wins. DoEvents lets the handlers for the changed selection run.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[kolumna].Value.ToString() == wartosc.ToString()).Cells[kolumna];
            Application.DoEvents();
        }

        /// <summary>A click through the button's own Click registration.</summary>
        public static void Click(Control f, string name, Dialogs d = null)
        {
            // As in Login, message boxes are answered with OK only when the caller passed no
            // Dialogs of its own.
            using (Dialogs own = d == null ? new Dialogs() : null) Ctl<Button>(f, name).PerformClick();
            Application.DoEvents();
        }
    }
}
