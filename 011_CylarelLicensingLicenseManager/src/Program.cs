/*
 * Starts the Windows Forms application by enabling visual styles and running MainForm's message
 * loop, then reports any exception that escapes in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Cylarel.Licensing.LicenseManager
{
    static class Program
    {
        /// <summary>
        /// Точка входа главного приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception exc)
            {
                // Once Run has thrown, the loop is over, so Main returns after this message and
                // the application ends.
                MessageBox.Show(exc.Message, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
