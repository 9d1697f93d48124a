/*
 * Checks whether an update CD can supply catalog data, then either offers to install it or asks
 * the user for the CD folder. Initialise reads the chart source path from the registry and asks
 * CatalogFileInstaller whether that folder can be installed from and whether an update CD was
 * found. It confirms with the user unless the status is IsCurrent, installs, and uses the outcome
 * to pick which of two sections is shown. The refresh handler saves the chosen path and reruns
 * Initialise, and the verify handler runs VerifyDataUpToDate.FetchAndBegin behind a working
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;
using ArcsForGis.ControlLibrary.Dialogs;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    /// <summary>
    /// Interaction logic for VerifyDataUpToDateUserControl.xaml
    /// </summary>
    public partial class VerifyDataUpToDateUserControl : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// After Initialise exactly one section flag is true, because ShowUpdateCdSection is set to
        /// the negation of ShowVerifySection.
        /// </summary>
        private bool _showUpdateCdSection;
        private bool _showVerifySection;
        /// <summary>
        /// The path fields start empty rather than null, so the bindings show blank text before
        /// Initialise runs.
        /// </summary>
        private string _updateCdPath = string.Empty;
        private string _lastUpdateCdPath = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the verify data class
        /// </summary>
        /// <value>The verify data class.</value>
        public VerifyDataUpToDate VerifyData
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the Update CD path.
        /// </summary>
        /// <value>The Update CD path.</value>
        public string UpdateCdPath
        {
            get
            {
                return _updateCdPath;
            }
            set
            {
                _updateCdPath = value;
                NotifyPropertyChanged("UpdateCdPath");
            }
        }

        /// <summary>
        /// Gets or sets the last Update CD path.
        /// </summary>
        /// <value>The last Update CD path.</value>
        public string LastUpdateCdPath
        {
            get { return _lastUpdateCdPath; }
            set
            {
                _lastUpdateCdPath = value;
                NotifyPropertyChanged("LastUpdateCdPath");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show update cd section].
        /// </summary>
        /// <value><c>true</c> if [show update cd section]; otherwise, <c>false</c>.</value>
        public bool ShowUpdateCdSection
        {
            get { return _showUpdateCdSection; }
            set
            {
                _showUpdateCdSection = value;
                NotifyPropertyChanged("ShowUpdateCdSection");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show verify section].
        /// </summary>
        /// <value><c>true</c> if [show verify section]; otherwise, <c>false</c>.</value>
        public bool ShowVerifySection
        {
            get { return _showVerifySection; }
            set
            {
                _showVerifySection = value;
                NotifyPropertyChanged("ShowVerifySection");
            }
        }

        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyDataUpToDateUserControl"/> class.
        /// </summary>
        public VerifyDataUpToDateUserControl()
        {
            InitializeComponent();
            // The DataContext is set here, before Loaded triggers Initialise, and each setter
            // raises PropertyChanged so later changes reach the UI.
            layoutRoot.DataContext = this;
        }

        #endregion //Constructors

        #region Event handlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Initialise();
            }
        }

        /// <summary>
        /// Runs on load and again after a refresh, re-reading the registry each time, so the path
        /// saved by the refresh handler is the one checked.
        /// </summary>
        private void Initialise()
        {
            var reg = RegistryHelper.FetchSingleton();
            var catalogFileInstaller = CatalogFileInstaller.Fetch();

            this.UpdateCdPath = reg.GetChartSourcePath();
            CatalogInstallationStatusType resultType;
            bool isChartCd;

            // Only resultType is used below; isChartCd is ignored.
            bool readyToInstall = catalogFileInstaller.CanInstallCatalogFiles(UpdateCdPath, out isChartCd, out resultType);
            bool foundUpdateCd = catalogFileInstaller.IsUpdateCdFound();

            // Without an update CD nothing is installed, and the update CD section is shown
            // regardless of readyToInstall.
            if (foundUpdateCd)
            {
                if (readyToInstall)
                {
                    // An IsCurrent status installs without a prompt; any other status asks the
                    // user, and answering No cancels the install.
                    if (resultType != CatalogInstallationStatusType.IsCurrent)
                    {
                        var result = MessageBox.Show(InstallCatalogHelper.GetInstallStatusQuestion(resultType), ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo);
                        readyToInstall = result == MessageBoxResult.Yes;
                    }
                }

                if (readyToInstall)
                {
                    bool isNewUpdate;
                    // The three application properties are cast directly to bool, so they must
                    // already hold bool values before this control loads. The install's return
                    // value becomes the final readiness.
                    readyToInstall = catalogFileInstaller.InstallCatalogFiles(false,out isNewUpdate, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                }
            }

            LastUpdateCdPath = UpdateCdPath;
            // Example: CD found, status not current, user answers No, so readyToInstall is false,
            // the verify section is hidden and the update CD section is shown.
            this.ShowVerifySection = readyToInstall & foundUpdateCd;
            this.ShowUpdateCdSection = !ShowVerifySection;
        }

        private void ChangeUpdateCdPath_Click(object sender, RoutedEventArgs e)
        {
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = this.UpdateCdPath};
            if (folderBrowserDialog.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                // This only changes the edited path; nothing is saved or checked until the refresh
                // button is used.
                this.UpdateCdPath = folderBrowserDialog.SelectedPath.BuildTerminatedFolderPath();
            }
        }

        private void RefreshUpdateCdPath_Click(object sender, RoutedEventArgs e)
        {
            // Saved first because Initialise reads the path back from the registry.
            RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, this.UpdateCdPath);
            Initialise();
        }

        private void VerifyInstalledDataUpToDate_Click(object sender, RoutedEventArgs e)
        {
            var action = new Action(delegate()
            {
                VerifyDataUpToDate.FetchAndBegin();
            });
            // Runs through the same working-dialog helper the hardware page uses, with a Verifying
            // caption.
            WorkingDialog.RunBackgroundAction(action, "Verifying");
        }
        #endregion //Event handlers

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
