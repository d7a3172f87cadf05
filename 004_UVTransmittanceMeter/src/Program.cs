using System;
using System.Windows.Forms;
using UV_TransmittanceMeter.UI;

namespace UV_TransmittanceMeter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so controls default to GDI text rendering
            // instead of GDI+.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
