/*
 * Starts the application on an STA thread with visual styles enabled and runs MainForm until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace EMBU
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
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
