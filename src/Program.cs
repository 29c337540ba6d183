/*
 * Starts the Windows Forms application and opens the main window, handing it the first
 * command-line argument when one is given.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    static class Program
    {
        /// <summary>
        /// Huvudingången för programmet.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Any arguments after the first are ignored.
            if(args.Count() > 0)
                Application.Run(new MainForm(args[0]));
            else
                Application.Run(new MainForm());
        }
    }
}
