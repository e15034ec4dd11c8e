/*
 * Starts the WinForms application with visual styles and GDI text rendering, running a
 * DPIConfigurator form as the main window.
 */
using System;
using System.Windows.Forms;

namespace DPIConfigurator
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DPIConfigurator());
        }
    }
}
