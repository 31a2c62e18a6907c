/*
 * Starts the application: it attaches two global exception handlers, enables visual styles and
 * runs MainForm's message loop until the form closes. Both handlers show the exception message in
 * a box and log the message with its stack trace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using log4net;

// log4net reads its settings from the program's App.config when the first logger is made.
[assembly: log4net.Config.XmlConfigurator]
namespace VC3PLUS
{
    static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        [STAThread]
        static void Main()
        {

            // The handlers are attached before the form is built, so an exception from MainForm's
            // constructor still reaches the AppDomain handler. ThreadException covers exceptions
            // raised inside the UI message loop.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalUnhandledExceptionHandler);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(GlobalThreadExceptionHandler);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static void GlobalUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // The AppDomain event can't keep the process alive, so this handler only reports the
            // failure.
            Exception ex = (Exception)e.ExceptionObject;
            MessageBox.Show(ex.Message, "Error! Unhandled Exceptions Found, Please Contact The Developer");
            log.Error(ex.Message + "\n" + ex.StackTrace);

            
        }
        private static void GlobalThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            log.Error(ex.Message + "\n" + ex.StackTrace);
            MessageBox.Show(ex.Message, "Error! Unhandled Exceptions Found, Please Contact The Developer");
        }



    }
}
