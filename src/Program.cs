using System;
using System.Windows.Forms;

namespace CV_REJESTR
{
    static class Program
    {
        /// <summary>
        /// The program's start: the main window, unless its constructor asked to exit (after a
        /// licence download, which needs a restart).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form_REJESTR main = new Form_REJESTR();
            if (Form_REJESTR.ShouldExit) return;
            Application.Run(main);
        }
    }
}
