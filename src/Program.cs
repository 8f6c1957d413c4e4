/*
 * Starts the Windows Forms application. It enables visual styles, sends unhandled UI-thread
 * exceptions to a message box, and then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

using TalraVex;


namespace TalraVex
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // This is subscribed before Application.Run, so exceptions thrown in form event
            // handlers reach the message box.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.Run(new TalraVex_Form());
            


        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.ToString());
        }
    }
}
