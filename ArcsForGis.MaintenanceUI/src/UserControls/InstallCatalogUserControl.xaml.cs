/*
 * A WPF user control that lets the user choose a folder of catalog files and install the catalog
 * from it. The constructor seeds CatalogPath from the registry. On load, the layout is bound to
 * the control itself. The browse button replaces the path and raises PropertyChanged. The install
 * button saves the path to the registry, checks with the installer and the user that installing
 * may go ahead, then installs. A message listener collects the messages raised along the way, so
 * that errors can be summed up in a message box.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;
using System.Text;
using System;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    /// <summary>
    /// Interaction logic for InstallCatalogUserControl.xaml
    /// </summary>
    public partial class InstallCatalogUserControl : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This is a plain auto-property, so bound controls only see a new value when
        /// NotifyPropertyChanged is called after setting it.
        /// </summary>
        public string CatalogPath { get; set; }

        public InstallCatalogUserControl()
        {
            InitializeComponent();
            CatalogPath = RegistryHelper.FetchSingleton().GetChartSourcePath();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Pointing the layout root's DataContext at this control lets the XAML bindings
            // resolve CatalogPath.
            layoutRoot.DataContext = this;
            txtCatalogPath.Focus();
        }

        private void ChangeCatalogPath_Click(object sender, RoutedEventArgs e)
        {
            var browserDlg = new System.Windows.Forms.FolderBrowserDialog();
            // The dialog opens at the current path, so browsing starts from the folder already
            // chosen.
            browserDlg.SelectedPath = CatalogPath;
            if (browserDlg.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                CatalogPath = browserDlg.SelectedPath.BuildTerminatedFolderPath();
                // The property raises no event itself, so without this call the bound text box
                // would keep showing the old path.
                NotifyPropertyChanged("CatalogPath");
            }
        }

        private void InstallCatalog_Click(object sender, RoutedEventArgs e)
        {
            // The listener is created before any installer call, so that messages from both the
            // pre-install check and the install land in MessageList.
            using (MessageListener listener = MessageListener.CreateAndRegister(null, null, false))
            {
                // The path is stored before the check runs, so it is kept even if the check fails
                // or the user declines.
                RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, CatalogPath);

                CatalogFileInstaller catFile = CatalogFileInstaller.Fetch();
                
                if (IsOkToInstallCatalog(catFile))
                {
                    bool isNewUpdate;
                    // Each of the three application properties must be present and hold a bool,
                    // because these casts throw otherwise.
                    bool isOk = catFile.InstallCatalogFiles(true, out isNewUpdate, 
                        (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);

                    // Only Error-type messages are counted. One error gives the wording "An
                    // error", and two or more give "Errors".
                    int errorsCount = listener.MessageList.Where(x => x.MessageType == MessageType.Error).Count();
                    if (errorsCount > 0)
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append(errorsCount == 1 ? "An error" : "Errors");
                        strBuilder.Append(" occured whilst attempting to install catalog files.");
                        strBuilder.Append(Environment.NewLine);
                        strBuilder.Append("Please see message log for detailed explanation.");
                        MessageBox.Show(strBuilder.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    // When installing was refused or declined, a message box appears only if
                    // errors were collected. Otherwise the click ends silently.
                    int errorsCount = listener.MessageList.Where(x => x.MessageType == MessageType.Error).Count();
                    if (errorsCount > 0)
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append("Failed to install catalog due to the following reasons:");
                        strBuilder.Append(Environment.NewLine);
                        // Once at least one error exists, every collected message is listed, not
                        // just the errors.
                        foreach (IMessage mess in listener.MessageList)
                        {
                            strBuilder.Append("- ");
                            strBuilder.Append(mess.Message);
                            strBuilder.Append(Environment.NewLine);
                        }
                        MessageBox.Show(strBuilder.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the installer allows installing and the user accepts every prompt
        /// shown. For example, a non-update CD accepted with Yes and an up-to-date status gives
        /// true.
        /// </summary>
        private bool IsOkToInstallCatalog(CatalogFileInstaller catFile)
        {
            bool isOK = false;
            bool isChartCd;
            CatalogInstallationStatusType installStatus;

            // If the installer refuses, no prompt is shown and isOK stays false.
            if (catFile.CanInstallCatalogFiles(CatalogPath, out isChartCd, out installStatus))
            {
                string question = string.Empty;
                if (isChartCd)
                {
                    question = string.Format("CD found at location {0} is not an Update CD\nCatalog files are normally installed from the latest Update CD\n\nDo you want to continue using this CD?", CatalogPath);
                    MessageBoxResult result = MessageBox.Show(question, ArcsForGisResource.ProductSuiteName, 
                        MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.No)
                        return false;
                }

                // Any status other than EverythingIsUpToDate asks a status-specific question, and
                // answering No returns false.
                if (installStatus != CatalogInstallationStatusType.EverythingIsUpToDate)
                {
                    question = InstallCatalogHelper.GetInstallStatusQuestion(installStatus);
                    MessageBoxResult result = MessageBox.Show(question, ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    isOK = (result == MessageBoxResult.Yes);
                }
                else
                    isOK = true;
            }

            return isOK;
        }

        protected void NotifyPropertyChanged(string info)
        {
            // The null check skips raising the event when no handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}
