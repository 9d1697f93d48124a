/*
 * A WPF page for maintaining permits. It puts its own properties behind the layout grid as data
 * context, lets the user pick folders and install permits from a folder or a typed key, backs
 * permits up, and writes an XML report of installed charts. Each action follows the same pattern:
 * an optional hardware-key check gated by Application.Current.Properties["UseHardwareKey"], then a
 * MessageListener scoped by a using block that collects what the PermitMaintainer singleton logs,
 * then a message box summarising any failure. Property setters raise change notifications for the
 * value and for the validity property computed from it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.Common;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;
using System.IO;
using System.Text;
using ArcsForGis.ControlLibrary.Dialogs;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// Interaction logic for PermitPage.xaml
    /// </summary>
    public partial class PermitPage : Page, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty rather than null so IsPermitKeyValid can read Length before any key is
        /// typed.
        /// </summary>
        private string _permitKey = string.Empty;
        /// <summary>
        /// An auto-property that raises no notification, so code that changes it after the page
        /// loads must call NotifyPropertyChanged itself, as ChangeInstallFromDiskPath_Click does.
        /// </summary>
        public string InstallPath { get; set; }
        public string PermitKey
        {
            get
            {
                return _permitKey;
            }
            set
            {
                // IsPermitKeyValid has no setter and is computed from this value, so it is
                // notified here too; without that, anything bound to validity would keep its old
                // state.
                _permitKey = value;
                this.NotifyPropertyChanged("PermitKey");
                this.NotifyPropertyChanged("IsPermitKeyValid");
            }
        }
        public bool IsPermitKeyValid
        {
            get
            {
                // Only the length is checked: 42 characters for a navigator permit, 35 for a skipper
                // permit, and an empty key is invalid.
                return PermitKey.Length == (PermitMaintainer.FetchSingleton().UsesSkipperPermits() ? 35 : 42);
            }
        }
        /// <summary>
        /// Starts empty rather than null so IsBackupPathValid can read Length safely.
        /// </summary>
        private string _backupPermitPath = string.Empty;
        public string BackupPermitPath
        {
            get
            {
                return _backupPermitPath;
            }
            set
            {
                _backupPermitPath = value;
                this.NotifyPropertyChanged("BackupPermitPath");
                this.NotifyPropertyChanged("IsBackupPathValid");
            }
        }

        /// <summary>
        /// True only when a path is set and the txtPermitBackupPath binding reports no validation
        /// error, so a non-empty path that the textbox's validation rejects still gives false.
        /// </summary>
        public bool IsBackupPathValid
        {
            get
            {
                return BackupPermitPath.Length > 0 && !Validation.GetHasError(this.txtPermitBackupPath);
            }
        }

        /// <summary>
        /// Created unsubscribed in the constructor, then subscribed in Page_Loaded and unsubscribed
        /// in Page_Unloaded, so it is active only while the page is shown.
        /// </summary>
        public MessageListener Messages { get; private set; }
        /// <summary>
        /// Used by the report to get the ARCS path, which prefixes each chart's ADM path.
        /// </summary>
        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();

        public PermitPage()
        {
            this.InitializeComponent();

            // Left unsubscribed here so the page receives nothing until Page_Loaded subscribes it.
            this.Messages = MessageListener.CreateUnsubscribed(this.CreateDispatchedLogMessageAction(), this.CreateDispatchedClearMessagesAction());

            // Read from the registry before the page is loaded; the textbox shows it only once
            // Page_Loaded sets the data context.
            this.InstallPath = RegistryHelper.FetchSingleton().GetDirectoryProfileValue(ArcsForGisResource.PermitsRegValue, @"C:\");
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with Subscribe in Page_Loaded, so navigating away and back keeps exactly one
            // subscription.
            this.Messages.Unsubscribe();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Messages.Subscribe();

            // Bindings inside gridLayoutRoot resolve against this page's properties only from this
            // point on.
            this.gridLayoutRoot.DataContext = this;
            // Pushes the textbox's current text back into InstallPath straight away, so any
            // validation on that binding runs at load rather than on the first edit.
            var firstBinding = this.txtInstallPath.GetBindingExpression(TextBox.TextProperty);
            firstBinding.UpdateSource();
            this.txtInstallPath.Focus();
        }

        private void ChangeInstallFromDiskPath_Click(object sender, RoutedEventArgs e)
        {
            // The WinForms folder dialog starts at the current install path and is shown with the
            // page's window handle as owner.
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = this.InstallPath;
            var windowHandle = this.GetIWin32Window();
            if (dialog.ShowDialog(windowHandle) == System.Windows.Forms.DialogResult.OK)
            {
                this.InstallPath = dialog.SelectedPath;
                // Needed because InstallPath is an auto-property; without it the bound textbox
                // would not show the new folder.
                this.NotifyPropertyChanged("InstallPath");
            }
        }

        private void ChangeBackupPath_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = this.BackupPermitPath;
            var windowHandle = this.GetIWin32Window();
            if (dialog.ShowDialog(windowHandle) == System.Windows.Forms.DialogResult.OK)
            {
                // The BackupPermitPath setter raises both of its notifications, so no explicit
                // call is needed here, unlike the install-path handler.
                this.BackupPermitPath = dialog.SelectedPath;
            }
        }

        private void InstallFromDisk_Click(object sender, RoutedEventArgs e)
        {
            // When hardware keys are in use, the action goes ahead only if CheckHardwareKey finds
            // a usable dongle; that method reports its own errors, so this handler just returns.
            if ((Boolean)Application.Current.Properties["UseHardwareKey"])
            {
                if (!this.CheckHardwareKey("install permits"))
                {
                    return;
                }
            }

            var permitMaintainer = PermitMaintainer.FetchSingleton();

            // Captures the messages logged while it is registered; the failure summaries below are
            // built from its MessageList.
            using (var messageListener = MessageListener.CreateAndRegister())
            {
                // Reads txtInstallPath.Text directly rather than InstallPath, and passes the three
                // hardware-key flags from the application properties.
                var canInstallFromLocation = permitMaintainer.CanInstallFromLocation(this.txtInstallPath.Text, 
                    (Boolean)Application.Current.Properties["UseHardwareKey"], (Boolean)Application.Current.Properties["nEWHardwarekeyFound"],
                    (Boolean)Application.Current.Properties["oLDHardwareKeyFound"]);
                if (!canInstallFromLocation)
                {
                    var messageBuilder = new StringBuilder();
                    messageBuilder.Append("Failed to install permit due to the following reasons:");
                    messageBuilder.Append(Environment.NewLine);

                    // Only Error messages are listed; warnings and information are left out of
                    // this summary.
                    foreach (var message in messageListener.MessageList.Where(x => x.MessageType == Common.Enumerations.MessageType.Error))
                    {
                        messageBuilder.Append("- ");
                        messageBuilder.Append(message.Message);
                        messageBuilder.Append(Environment.NewLine);
                    }
                    MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName, 
                                MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                // The overwrite question is asked only after the location check passes, and
                // answering No leaves the existing licence in place.
                if (permitMaintainer.DoesLicenseAlreadyExist())
                {
                    var result = MessageBox.Show("Licence file already exists!" + Environment.NewLine + "Overwrite?", 
                        ArcsForGisResource.ProductSuiteName, 
                        MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // Drops the messages from the checks above so that the error count after
                // installing reflects only the install step.
                messageListener.ClearMessages();
                // The path is copied to a local so the action below does not read the textbox.
                var installPath = this.txtInstallPath.Text;
                WorkingDialog.RunBackgroundAction((System.Action)(() =>
                    {
                        permitMaintainer.InstallFromLocation(installPath,
                            (Boolean)Application.Current.Properties["UseHardwareKey"], (Boolean)Application.Current.Properties["nEWHardwarekeyFound"],
                            (Boolean)Application.Current.Properties["oLDHardwareKeyFound"]);
                    }), 
                    "Installing Permits");

                // Success is judged only by whether Error messages were logged, since
                // InstallFromLocation's return value is not used; the details are left to the
                // message log.
                var errorCount = messageListener.MessageList.Where(x => x.MessageType == Common.Enumerations.MessageType.Error).Count();
                if (errorCount > 0)
                {
                    var messageBuilder = new StringBuilder();
                    // For example, one error gives "An error occured…" and three give "Errors
                    // occured…".
                    messageBuilder.Append(errorCount == 1 ? "An error" : "Errors");
                    messageBuilder.Append(" occured whilst attempting to install permit.");
                    messageBuilder.Append(Environment.NewLine);
                    messageBuilder.Append("Please see message log for detailed explanation.");

                    MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName,
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        private void InstallFromKeyboard_Click(object sender, RoutedEventArgs e)
        {
            if ((Boolean)Application.Current.Properties["UseHardwareKey"])
            {
                if (!this.CheckHardwareKey("install permit"))
                {
                    return;
                }
            }

            var permitMaintainer = PermitMaintainer.FetchSingleton();

            using (var messageListener = MessageListener.CreateAndRegister())
            {
                // Because of the short-circuiting &&, the permit file is written only when
                // InstallPermit returns true.
                var installPermit = permitMaintainer.InstallPermit(this.txtPermitKey.Text, 
                    (Boolean)Application.Current.Properties["UseHardwareKey"], (Boolean)Application.Current.Properties["nEWHardwarekeyFound"],
                    (Boolean)Application.Current.Properties["oLDHardwareKeyFound"]) && permitMaintainer.WritePermitFile();
                var errorCount = messageListener.MessageList.Where(x => x.MessageType == Common.Enumerations.MessageType.Error).Count();
                // Counts as a failure if either step returned false, or if errors were logged even
                // though both returned true.
                if (!installPermit || errorCount > 0)
                {
                    var messageBuilder = new StringBuilder();
                    messageBuilder.Append("Failed to install permit.");
                    messageBuilder.Append(Environment.NewLine);
                    messageBuilder.Append("Please see message log for detailed explanation.");

                    MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName,
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        private void BackupPermit_Click(object sender, RoutedEventArgs e)
        {
            if ((Boolean)Application.Current.Properties["UseHardwareKey"])
            {
                if (!this.CheckHardwareKey("backup permits"))
                {
                    return;
                }
            }

            var permitMaintainer = PermitMaintainer.FetchSingleton();
            
            using (var messageListener = MessageListener.CreateAndRegister())
            {
                // The location is checked first and no backup is attempted when the check fails;
                // both kinds of failure share the same report.
                var canBackupToLocation = permitMaintainer.CanBackupToLocation(this.txtPermitBackupPath.Text);
                if (!canBackupToLocation)
                {
                    ShowFailedBackupMessages(messageListener);
                    return;
                }

                var backupPermit = permitMaintainer.BackupPermit(this.txtPermitBackupPath.Text);
                if (!backupPermit)
                {
                    ShowFailedBackupMessages(messageListener);
                }
            }
        }

        /// <summary>
        /// Unlike the install summaries, this lists every message that isn't Information, so
        /// warnings appear as well.
        /// </summary>
        private static void ShowFailedBackupMessages(MessageListener messageListener)
        {
            var messageBuilder = new StringBuilder();
            messageBuilder.Append("Failed to backup permit due to the following reasons:");
            messageBuilder.Append(Environment.NewLine);

            foreach (var message in messageListener.MessageList.Where(x => x.MessageType != Common.Enumerations.MessageType.Information))
            {
                messageBuilder.Append("- ");
                messageBuilder.Append(message.Message);
                messageBuilder.Append(Environment.NewLine);
            }
            MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Returns true when a usable dongle is found. The old dongle is probed first and the new
        /// one only when the old one is absent, so when both are attached the old dongle's forced
        /// check decides. The error box appears only in the neither-found branch, and only when the
        /// listener holds Error messages.
        /// </summary>
        private bool CheckHardwareKey(string taskName)
        {
            var returnValue = false;
            var newKeyCheck = false;
            var oldKeyCheck = false;
            // A connected old dongle alone is not enough; it must also pass
            // CheckConnectedByForce(true) below.
            oldKeyCheck = ArcsForGisLicense_old.customCheckDongleConnected();
            if (!oldKeyCheck)
            {
                newKeyCheck = NewDongle.customCheckDongleConnected();
            }
            using (var messageListener = MessageListener.CreateAndRegister())
            {
                if (newKeyCheck)
                {
                    returnValue = true;
                }
                else if (oldKeyCheck)
                {
                    if (ArcsForGisLicense_old.CheckConnectedByForce(true))
                    {
                        returnValue = true;
                    }
                }
                else
                {
                    var errorCount = messageListener.MessageList.Where(x => x.MessageType == Common.Enumerations.MessageType.Error).Count();
                    if (errorCount > 0)
                    {
                        var messageBuilder = new StringBuilder();
                        messageBuilder.Append("Failed to ");
                        messageBuilder.Append(taskName);
                        messageBuilder.Append(" due to the following reasons:");
                        messageBuilder.Append(Environment.NewLine);

                        foreach (var message in messageListener.MessageList.Where(x => x.MessageType == Common.Enumerations.MessageType.Error))
                        {
                            messageBuilder.Append("- ");
                            messageBuilder.Append(message.Message);
                            messageBuilder.Append(Environment.NewLine);
                        }
                        MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName,
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            return returnValue;
        }

        private void DisplayLicense_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, so the page waits until the licence dialog is closed.
            var licenceDisplayDialog = new Dialogs.LicenseDisplayDialog();
            licenceDisplayDialog.ShowDialog();
        }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check avoids raising the event when nothing is bound to this page.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        private void btnCreateReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Chart data is fetched before the dialog opens; a failure here, or anywhere in
                // the report, is reported by the catch block below.
                InstalledChartData instChartData = InstalledChartData.Fetch();
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.FileName = @""; // Default file name
                saveFileDialog.DefaultExt = ".xml"; // Default file extension
                saveFileDialog.Filter = "XML documents (.xml)|*.xml"; // Filter files by extension

                // Show save file dialog box
                Nullable<bool> result = saveFileDialog.ShowDialog();

                // Process save file dialog box results
                if (result == true)
                {
                    StringBuilder sb = new StringBuilder();
                    // The writer's ISO-8859-2 encoding matches the XML declaration written on the
                    // next line, and passing false overwrites any existing file.
                    StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("ISO-8859-2"));
                    sb.AppendLine(@"<?xml version=""1.0"" encoding=""ISO-8859-2""?>");
                    sb.AppendLine(@"<ARCS_for_GIS_Report>");

                    sb.AppendLine("\t<AppDetails>");
                    // The ARCS path is written as element text wrapped in literal quote characters
                    // and spaces.
                    sb.AppendLine("\t\t<ARCSPath> \" " + _regHelper.GetArcsPath() + " \" </ARCSPath> ");
                    sb.AppendLine("\t</AppDetails>");

                    // The Count attribute and the loop below use the same FullInstalledList, so
                    // the count matches the number of Chart elements.
                    sb.AppendLine("\t<Charts Count = \" " + instChartData.FullInstalledList.Count + " \">");
                    foreach (ArcsDisplayDataEntry chart in instChartData.FullInstalledList)
                    {
                        // The chart's AdmPath is joined to the ARCS path by plain concatenation,
                        // so it is read relative to that install folder.
                        string admPath = _regHelper.GetArcsPath() + chart.AdmPath;
                        AdmFile admFile = new AdmFile(admPath);
                        // When the ADM file reads, the full set of attributes is written;
                        // otherwise only Number is. Only the two titles pass through
                        // SecurityElement.Escape, and the other values are written as they are.
                        if (admFile.Read() == true)
                        { 
                            // For this one chart number the AdmPath attribute is written empty,
                            // although the file has already been read from the full path.
                            if (chart.Chart == "332-0") admPath = "";
                            string s = "";
                            s += "\t\t<Chart Number=\" " + chart.Chart + " \" Name=\" " + System.Security.SecurityElement.Escape(admFile.BaseChartTitle) + 
                                 " \" PanelName=\" " + System.Security.SecurityElement.Escape(admFile.Title) + " \" LatestNM=\" " + admFile.LatestNM + 
                                 " \" IssueDate=\" " + admFile.IssueDate + " \" Scale=\" " + admFile.Scale + 
                                 " \" DepthUnits=\" " + admFile.DepthUnits + " \" HeightUnits=\" " + admFile.HeightUnits + 
                                 " \" CountryOfOrigin=\" " + admFile.CofO + " \" Projection=\" " + admFile.ProjectionName + 
                                 " \" OriginalDatum=\" " + admFile.DatumString + " \" AdmPath=\" " + admPath + " \" >";
                            sb.AppendLine(s);
                        }
                        else
                            sb.AppendLine("\t\t<Chart Number=\" " + chart.Chart + " \" >");
                        // A Bounds element appears only when there are vertices. Longitude goes to
                        // x and latitude to y, using "#.000000" in the current culture: 1.5 gives
                        // "1.500000", and 0.25 gives ".250000" because # drops the leading zero.
                        if (chart.Bounds.Count > 0)
                        {
                            sb.AppendLine("\t\t\t<Bounds>");
                            foreach (NormalisedGeoPosition pos in chart.Bounds)
                                sb.AppendLine("\t\t\t\t<Vertex x=\"" + pos.Lon.ToString("#.000000") +
                                               "\" y=\"" + pos.Lat.ToString("#.000000") + "\"></Vertex>");
                            sb.AppendLine("\t\t\t</Bounds>");
                        }
                        // Closes the Chart element opened in either branch above, with or without
                        // Bounds.
                        sb.AppendLine("\t\t</Chart>");
                    }
                    sb.AppendLine("\t</Charts>");

                    sb.AppendLine(@"</ARCS_for_GIS_Report>");
                    // The whole report is built in memory and written in a single call, so nothing
                    // reaches the file until every chart has been processed.
                    writer.Write(sb.ToString());
                    writer.Close();
                    MessageBox.Show("Report Created");
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from fetching data, reading ADM files or writing, shows
                // only its message text, and no report confirmation appears.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
