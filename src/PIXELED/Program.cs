/*
 * Runs the WinForms app as a single instance: Main builds the main form and starts it through a
 * WindowsFormsApplicationBase subclass, and a later launch brings the running window forward.
 */
using System;
using System.Windows.Forms;
using pixeledCore;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace PIXELED
{
    static class Program
    {
        static pixForm MainForm;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so the form is built only afterwards.
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm = new pixForm();
            SingleInstanceApplication.Run(MainForm, NewInstanceHandler);
        }
        public static void NewInstanceHandler(object sender, StartupNextInstanceEventArgs e)
        {
            // Runs in the already-running instance when another launch is attempted.
            e.BringToForeground = true;

        }
        public class SingleInstanceApplication : WindowsFormsApplicationBase
        {
            /// <summary>
            /// Private so instances come only through Run, which sets the form and handler first.
            /// </summary>
            private SingleInstanceApplication()
            {
                IsSingleInstance =true;
            }
            public static void Run(Form mainForm, StartupNextInstanceEventHandler startupHandler)
            {
                SingleInstanceApplication app = new SingleInstanceApplication();
                app.MainForm = mainForm;
                app.StartupNextInstance += startupHandler;
                app.Run(Environment.GetCommandLineArgs());
            }

        }
    }
}
