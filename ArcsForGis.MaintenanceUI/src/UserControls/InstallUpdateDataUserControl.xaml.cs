/*
 * Lets the user choose an update CD folder, install the catalog files from it, and then list
 * installed and non-installed charts in two grids so that selected or all updates can be
 * installed. When the control loads outside the designer, Initialise reads the chart source path
 * from the registry and checks the catalog on that CD. If the catalog differs, it asks the user
 * and installs it, then runs UpdateData.Initialise behind a working dialog. Success shows the
 * grids and hides the path section; failure does the reverse. LoadGrids sorts and rebinds both
 * lists, the Sorting handlers take over the chart-number column, and Install reloads the grids
 * after each install run.
 */
namespace ArcsForGis.MaintenanceUI.UserControls
{
    #region References

    using System;
    using System.Linq;
    using System.Text;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using ArcsForGis.BusinessLayer;
    using ArcsForGis.BusinessLayer.Chart;
    using ArcsForGis.ControlLibrary;
    using ArcsForGis.ControlLibrary.Dialogs;
    using ArcsForGis.Common;
    using ArcsForGis.Common.Messaging;
    using ArcsForGis.Common.Resources;
    using ArcsForGis.Common.Enumerations;
    
    using Forms = System.Windows.Forms;

    #endregion References

    /// <summary>
    /// Interaction logic for InstallUpdateDataUserControl.xaml
    /// </summary>
    public partial class InstallUpdateDataUserControl : UserControl, INotifyPropertyChanged
    {
        #region Attributes

        /// <summary>
        /// TRUE if the installed chart grid has no user defined order.
        /// </summary>
        private bool bInstalledChartNoDefaultSortOrder;
        /// <summary>
        /// Counterpart of the flag above for the non-installed grid: true after an ascending
        /// chart-number sort, so the next click on column 0 sorts descending; false after a
        /// descending sort or a sort on any other column.
        /// </summary>
        private bool bNonInstalledChartNoDefaultSortOrder;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Fetched once in the constructor and shared by every method here; it supplies both chart
        /// lists, the update count and the install call.
        /// </summary>
        public InstallUpdateData UpdateData { get; private set; }

        /// <summary>
        /// Filled from the registry by Initialise or from the folder dialog; it is written back to
        /// the registry only by the refresh button.
        /// </summary>
        public string UpdateCdPath
        {
            get { return this._updateCdPath; }
            set { this._updateCdPath = value; this.NotifyPropertyChanged("UpdateCdPath"); }
        }

        /// <summary>
        /// Copied from UpdateCdPath at the end of every Initialise, whether or not the catalog
        /// check succeeded.
        /// </summary>
        public string LastUpdateCdPath
        {
            get { return this._lastUpdateCdPath; }
            set { this._lastUpdateCdPath = value; this.NotifyPropertyChanged("LastUpdateCdPath"); }
        }

        /// <summary>
        /// After Initialise this is always the inverse of ShowUpdateGrids, so exactly one of the
        /// two sections is shown.
        /// </summary>
        public bool ShowUpdateCdSection
        {
            get { return this._showUpdateCdSection; }
            set { this._showUpdateCdSection = value; this.NotifyPropertyChanged("ShowUpdateCdSection"); }
        }

        public bool ShowUpdateGrids
        {
            get { return this._showUpdateGrids; }
            set { this._showUpdateGrids = value; this.NotifyPropertyChanged("ShowUpdateGrids"); }
        }

        #region Backing Store

        bool _showUpdateCdSection = false;
        bool _showUpdateGrids = false;

        string _updateCdPath = string.Empty;
        string _lastUpdateCdPath = string.Empty;

        #endregion Backing Store

        #endregion Properties

        #region Constructor

        public InstallUpdateDataUserControl()
        {
            this.InitializeComponent();
            // Fetched before Loaded fires, so the property is never null when Initialise or the
            // grid handlers run.
            this.UpdateData = InstallUpdateData.Fetch();
        }

        #endregion Constructor

        #region Events

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialise reads the registry, shows message boxes and unboxes
            // Application.Current.Properties entries, none of which should run inside the
            // designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.Initialise();
            }
        }

        #endregion Events

        /// <summary>
        /// Called to initialise the user control workspace for searching installed and updated chart
        /// data.
        /// </summary>
        void Initialise()
        {
            RegistryHelper regHelper = RegistryHelper.FetchSingleton();

            // In order for the db to show we need the catalog file to be installed
            CatalogFileInstaller catalogFileInstaller = CatalogFileInstaller.Fetch();

            // Get the update CD path.
            this.UpdateCdPath = RegistryHelper.FetchSingleton().GetChartSourcePath();

            CatalogInstallationStatusType catalogInstallationStatusType;
            bool isChartCd, installedNewCatalog;

            // See if this cd is older, not installed, or current
            bool ok = catalogFileInstaller.CanInstallCatalogFiles(this.UpdateCdPath, out isChartCd, out catalogInstallationStatusType);

            // Only when this is true is any install attempted; when it is false the grids stay
            // hidden, whatever CanInstallCatalogFiles returned.
            bool foundUpdateCd = catalogFileInstaller.IsUpdateCdFound();

            if (foundUpdateCd)
            {
                // Messages raised by the catalog calls inside this block are collected here, so
                // any failures can be listed after the install attempt.
                using (MessageListener messageListener = MessageListener.CreateAndRegister())
                {
                    // Also apply the install conditions to the CD pointed to by the registry value
                    if (ok && catalogInstallationStatusType != CatalogInstallationStatusType.IsSameCatalog)
                    {
                        // The question is asked only when the check passed and the catalog is not
                        // the same one; answering No sets ok to false, which hides the grids
                        // without an error box unless non-information messages were collected.
                        MessageBoxResult result = MessageBox.Show(InstallCatalogHelper.GetInstallStatusQuestion(catalogInstallationStatusType), ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo);
                        ok = (result == MessageBoxResult.Yes);
                    }

                    if (ok)
                    {
                        // The three Application.Current.Properties entries must already hold bool
                        // values; a missing or non-bool entry makes the cast throw.
                        ok = catalogFileInstaller.InstallCatalogFiles(false, out installedNewCatalog, (bool)Application.Current.Properties["UseHardwareKey"],
                            (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                    }

                    // Show the chart list, trapping errors as we do it
                    if (ok)
                    {
                        // Runs on the working dialog; when ok stays true, LoadGrids calls
                        // Initialise on UpdateData again, this time with BuildInstalledList set.
                        WorkingDialog.RunBackgroundAction(() => { this.UpdateData.Initialise(); },
                            "Searching for Chart Updates");
                    }
                    else if (messageListener.MessageList.Count(x => x.MessageType != MessageType.Information) > 0)
                    {
                        // Cannot continue waiting for user response as can't continue in current state.
                        StringBuilder sb = new StringBuilder();
                        // Reached only when something failed and at least one warning or error was
                        // collected; each one is listed on its own line, prefixed with "- ".
                        sb.AppendLine("Unable to install update data due to the following errors:");
                        foreach (var message in messageListener.MessageList.Where(x => x.MessageType != MessageType.Information))
                        {
                            sb.Append("- ");
                            sb.Append(message.Message);
                            sb.Append(Environment.NewLine);
                        }

                        MessageBox.Show(sb.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }

            this.LastUpdateCdPath = this.UpdateCdPath;

            // Only show the grids when we've assigned DB data to them        
            this.ShowUpdateGrids = (ok && foundUpdateCd);
            // If foundUpdateCd is true and ok is false, the CD section is shown so the user can
            // pick another path and refresh.
            this.ShowUpdateCdSection = (this.ShowUpdateGrids == false);

            if (this.ShowUpdateGrids) LoadGrids();

            // Need to reset this for grid sizing to work properly :S
            this.layoutRoot.DataContext = this;
        }

        void LoadGrids()
        {
            // Set before the background Initialise so that the call runs with it on; nothing in
            // this control ever resets it.
            this.UpdateData.BuildInstalledList = true;
            WorkingDialog.RunBackgroundAction(() => { this.UpdateData.Initialise(); },
                "Loading Update Data");

            ChartDetail.CompareChartNumbers compareChartNumbers = new ChartDetail.CompareChartNumbers();
            // Both lists start in ascending chart-number order, and the flags are set to true so
            // that the first click on column 0 sorts descending.
            this.UpdateData.InstalledList.ListofChartDetails.Sort(compareChartNumbers);
            bInstalledChartNoDefaultSortOrder = true;
            // The lists are sorted in place, so ItemsSource is cleared first; assigning the same
            // list instance again would not make the grid re-read it.
            gridInstalled.ItemsSource = null;
            gridInstalled.ItemsSource = this.UpdateData.InstalledList.ListofChartDetails;

            ChartDetail.CompareChartNumbers compareNonInstalledChartNumbers = new ChartDetail.CompareChartNumbers();
            this.UpdateData.NonInstalledList.ListofChartDetails.Sort(compareNonInstalledChartNumbers);
            bNonInstalledChartNoDefaultSortOrder = true;
            gridNonInstalled.ItemsSource = null;
            gridNonInstalled.ItemsSource = this.UpdateData.NonInstalledList.ListofChartDetails;
        }

        /// <summary>
        /// For column 0 the event is marked handled, so the DataGrid's own sort does not run and
        /// the list is sorted with the chart-number comparers. Trace: after LoadGrids the flag is
        /// true, so the first click sorts descending and sets it false; the next click sorts
        /// ascending and sets it true.
        /// </summary>
        private void gridInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            //ChartNo is column 0
            if (e.Column.DisplayIndex == 0)
            {
                ChartDetail.CompareChartNumbers compareChartNumbers;
                e.Handled = true;
                if (bInstalledChartNoDefaultSortOrder == true)
                {
                    ChartDetail.RevCompareChartNumbers revCompareChartNumbers = new ChartDetail.RevCompareChartNumbers();
                    this.UpdateData.InstalledList.ListofChartDetails.Sort(revCompareChartNumbers);
                    bInstalledChartNoDefaultSortOrder = false;
                }
                else
                {
                    compareChartNumbers = new ChartDetail.CompareChartNumbers();
                    this.UpdateData.InstalledList.ListofChartDetails.Sort(compareChartNumbers);
                    bInstalledChartNoDefaultSortOrder = true;
                }
                
                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = this.UpdateData.InstalledList.ListofChartDetails;

                // This is a hack to get around the fact that the chart sort column has changed and needs a glyph turning on.
                ListSortDirection s;
                s = (bInstalledChartNoDefaultSortOrder) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                // Because e.Handled is true, the grid does not set the glyph itself, so the
                // direction is set here to match the flag.
                e.Column.SortDirection = s;
            }
            else
            {
                // Other columns use the DataGrid's default sort; clearing the flag makes the next
                // chart-number click sort ascending.
                bInstalledChartNoDefaultSortOrder = false;
            }
        }

        /// <summary>
        /// Same toggle as gridInstalled_Sorting, applied to the non-installed list and its own
        /// flag.
        /// </summary>
        private void gridNonInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            //ChartNo is column 0.
            if (e.Column.DisplayIndex == 0)
            {
                ChartDetail.CompareChartNumbers compareChartNumbers;
                e.Handled = true;
                if (bNonInstalledChartNoDefaultSortOrder == true)
                {
                    ChartDetail.RevCompareChartNumbers revCompareChartNumbers = new ChartDetail.RevCompareChartNumbers();
                    this.UpdateData.NonInstalledList.ListofChartDetails.Sort(revCompareChartNumbers);
                    bNonInstalledChartNoDefaultSortOrder = false;
                }
                else
                {
                    compareChartNumbers = new ChartDetail.CompareChartNumbers();
                    this.UpdateData.NonInstalledList.ListofChartDetails.Sort(compareChartNumbers);
                    bNonInstalledChartNoDefaultSortOrder = true;
                }

                gridNonInstalled.ItemsSource = null;
                gridNonInstalled.ItemsSource = this.UpdateData.NonInstalledList.ListofChartDetails;

                // This is a hack to get around the fact that the chart sort column has changed and needs a glyph turning on.
                ListSortDirection s;
                s = (bNonInstalledChartNoDefaultSortOrder) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                e.Column.SortDirection = s;
            }
            else
            {
                bNonInstalledChartNoDefaultSortOrder = false;
            }
        }

        /// <summary>
        /// Called to install updates when Install Chart Update button is pressed.
        /// </summary>
        private void InstallSelected_Click(object sender, RoutedEventArgs e)
        {
            this.Install(false);
            // Runs after every Install call, including when Install returned early because no
            // updates were selected or the user answered No.
            CxData.FetchSingleton().SaveCacheLists();
        }

        /// <summary>
        /// Called to install ALL updates when Install Chart Update button is pressed.
        /// </summary>
        private void InstallAll_Click(object sender, RoutedEventArgs e)
        {
            this.Install(true);
            CxData.FetchSingleton().SaveCacheLists();
        }

        /// <summary>
        /// isAllSelected is passed unchanged to both the count and the install call. Zero updates
        /// gives a warning and no install; otherwise a confirmation shows the count, for example "1
        /// Update selected." or "3 Updates selected.".
        /// </summary>
        void Install(bool isAllSelected)
        {
            using (var messageListener = MessageListener.CreateAndRegister())
            {
                int numberUpdates = this.UpdateData.GetNumberOfUpdatesToInstall(isAllSelected);

                if (numberUpdates == 0)
                {
                    MessageBox.Show("No Updates selected!", ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                string confirmationMessage = string.Format("{0} Update{1} selected.\nDo you wish to continue?", numberUpdates, (numberUpdates == 1) ? "" : "s");
                MessageBoxResult msgBoxResult = MessageBox.Show(confirmationMessage, 
                    ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);

                // A YesNo box returns only Yes or No, so every answer other than No goes on to
                // install.
                if (msgBoxResult == MessageBoxResult.No) { return; }

                WorkingDialog.RunBackgroundAction(() =>
                {
                    this.UpdateData.InstallUpdates(isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"],
                        (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                }, "Installing Chart Updates");

                // Only showing error messages in the message box.  Other messages will be in the message list.
                int messageCount = messageListener.MessageList.Where(x => x.MessageType == MessageType.Error).Count();
                // Only Error messages are counted here; warnings stay in the message list. A count
                // of 1 gives "An error occured..." and anything more gives "Errors occured...".
                if (messageCount > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append((messageCount == 1) ? "An error" : "Errors");
                    sb.Append(" occured whilst attempting to install updates.");
                    sb.Append(Environment.NewLine);
                    sb.Append("Please see message log for detailed explanation.");
                    MessageBox.Show(sb.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // The grids are reloaded even after errors, so both lists reflect whatever was
                // installed before the failure; this runs Initialise on UpdateData again.
                LoadGrids();
            }

        }

        private void RefreshUpdateCdPath_Click(object sender, RoutedEventArgs e)
        {
            // The edited path is stored first, and then the whole catalog check and grid load is
            // rerun through Initialise.
            RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, this.UpdateCdPath);
            this.Initialise();
        }

        private void ChangeUpdateCdPath_Click(object sender, RoutedEventArgs e)
        {
            Forms.FolderBrowserDialog folderDlg = new Forms.FolderBrowserDialog();

            folderDlg.SelectedPath = this.UpdateCdPath;

            if (folderDlg.ShowDialog(this.GetIWin32Window()) == Forms.DialogResult.OK)
            {
                // Only an OK result changes the path; Cancel keeps the previous value. The new
                // path takes effect only when Refresh is clicked.
                this.UpdateCdPath = folderDlg.SelectedPath.BuildTerminatedFolderPath();
            }
        }

        private void SelectNonInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            // Both row handlers act on the non-installed grid and differ only in the boolean
            // passed to ChartDetailRowSelector.
            ContextMenuHelper.ChartDetailRowSelector(this.gridNonInstalled, true);
        }

        private void DeselectNonInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(this.gridNonInstalled, false);
        }

        #region INotifyPropertyChanged members

        /// <summary>
        /// Event that is raised when the value of PropertyChangedProperty changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Helper function to raise PropertyChanged event.
        /// </summary>
        protected void NotifyPropertyChanged(String info)
        {
            // PropertyChanged is null until a binding subscribes, so raising the event is skipped
            // before that.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion INotifyPropertyChanged members

    }
}
