/*
 * Starts the application with KRouterMainWindow as its main form, and shows any exception that
 * escapes the message loop, with its stack trace, in a message box before Main returns.
 */
using System;
using System.Windows.Forms;

namespace KRouter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
           
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new KRouterMainWindow());
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message + " %%%\n " + error.StackTrace);
            }
        }
    }
}
