/*
 * Starts the maintenance application and shows its first page. The constructor marks the app as
 * using a hardware key and loads the XAML. If the registry holds no logging path, it stores one in
 * the common documents folder. It then subscribes a log file listener to the CSV log, hands the
 * window to PagePicker and navigates the frame to the page PagePicker chooses. Any start-up
 * exception is shown as a message box, and back navigation in the frame is cancelled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ArcsForGis.MaintenanceUI.Pages;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Messaging;
using System.IO.Ports;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.ControlLibrary;


namespace ArcsForGis.MaintenanceUI
{
    /// <summary>
    /// MainWindow is a thin container hosting the navigation frame in which the pages are shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Private Properties

        public LogFileMessageListener LogFile { get; private set; }

        #endregion

        #region Constructor

        public MainWindow()
        {
            try
            {
                // This must be set before ChoosePageToOpen runs, because that method casts this
                // property to bool.
                Application.Current.Properties["UseHardwareKey"] = true;
                InitializeComponent();
                RegistryHelper registry = RegistryHelper.FetchSingleton();
                string logFileFullPath = registry.GetLoggingPath("");
                // An empty result leads to a default path being written back: the common documents
                // folder joined to the default log file name.
                if (logFileFullPath == "")
                    registry.SetLoggingPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\" + ArcsForGis.Common.Resources.ArcsForGisResource.DefaultLogFileName);

                LogFile = LogFileMessageListener.FetchAndSubscribe(CsvLogFile.FetchSingleton());

                // ParentWindow must be assigned before ChoosePageToOpen, which passes it to
                // PinAndLicensePage.
                PagePicker.ParentWindow = this;
                MainFrame.Navigate(PagePicker.ChoosePageToOpen());
            }
            catch (Exception ex)
            {
                // Only the message text is shown, and whatever steps ran before the failure stay
                // in effect.
                MessageBox.Show(ex.Message);
            }
        }


        #endregion

        #region Window Event Handlers

        private void MainFrame_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                // Blocks every backward navigation, so pages already left cannot be returned to
                // through the frame history.
                e.Cancel = true;
            }
        }


        #endregion

    }
}
