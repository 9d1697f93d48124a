/*
 * Handles the application's start and end: the constructor registers a handler for unhandled
 * exceptions, and that handler logs the exception and tells the user where the log is. On exit the
 * app logs out of the dongle reader, releases all dongle resources and deletes the temporary
 * MUI.txt file.
 */
using System;
using System.Text;
using System.Windows;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Licensing.Hasp;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.MaintenanceUI
{
    public partial class App
    {
        protected override void OnExit(ExitEventArgs e)
        {
            // Logout runs on a new reader instance first, then the static ReleaseAll runs, both
            // before the temporary file is removed.
            var dongleReader = new DongleReader();
            dongleReader.LogOut();
            DongleReader.ReleaseAll();
            //Delete the temporary file when the application exits.
            string logPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MUI.txt");
            if (System.IO.File.Exists(logPath))
            {
                System.IO.File.Delete(logPath);
            }
        }
        public App()
        {
            // Registering in the constructor means exceptions on any thread in the domain reach
            // the handler from startup on.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;   
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            // If the thrown object is not an Exception, nothing is logged and no message box is
            // shown.
            if (ex != null)
            {
                var exceptionMessage = new StringBuilder();
                exceptionMessage.AppendLine(ex.Message);
                exceptionMessage.AppendLine(ex.StackTrace);
                // The stack trace goes only to the log; the message box shows just the log file
                // name.
                var logger = CsvLogFile.FetchSingleton();
                logger.LogMessage(TimeStampedMessage.Create(exceptionMessage.ToString(), MessageType.Error));
                var message = new StringBuilder();
                message.AppendLine("An error has occurred and this application needs to close.");
                message.Append("Details of the error can be found in the logfile located at ");
                message.Append(logger.LogFileName);
                message.Append(".");
                message.Append(Environment.NewLine);
                message.AppendLine("Apologies for any inconvenience.");
                MessageBoxResult result = MessageBox.Show(message.ToString(),
                                                          ArcsForGisResource.ProductSuiteName,
                                                          MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }
    }
}
