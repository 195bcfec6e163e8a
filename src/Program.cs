/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled and runs
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
