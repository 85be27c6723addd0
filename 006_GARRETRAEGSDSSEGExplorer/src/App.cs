/*
 * Starts the explorer's desktop UI: names the UI thread, loads logging configuration, hooks both
 * unhandled-exception events to an error dialog, then runs the main form's message loop until it
 * closes.
 */
using System;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Dialogs;

namespace GARRETRA.EG.SDS.SEGExplorer
{
	public class App
	{
        [STAThread]
        private static void Main()
        {
            System.Threading.Thread.CurrentThread.Name = "Main";

            log4net.Config.XmlConfigurator.Configure();

            System.AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(OnAppDomainException);
            // Exceptions thrown inside Windows Forms event handlers arrive here; those on other
            // threads reach the AppDomain handler.
            System.Windows.Forms.Application.ThreadException +=
                new System.Threading.ThreadExceptionEventHandler(OnThreadException);

            System.Windows.Forms.Application.Run(new MainForm(true));
        }

        private static void OnAppDomainException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject may be a non-Exception, giving null.
            new ErrorMessageBox("GARRETRA Enterprise Guide Explorer", null, args.ExceptionObject as Exception);
        }

        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs args)
        {
            new ErrorMessageBox("GARRETRA Enterprise Guide Explorer", null, args.Exception);
        }
	}
}
