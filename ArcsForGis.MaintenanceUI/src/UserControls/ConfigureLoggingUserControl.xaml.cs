/*
 * Lets the user view, change and save the log file settings. The layout binds to a shared
 * LogFileConfiguration. Choosing a file with the dialog updates only the in-memory file name. The
 * settings are written only when Save is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.ControlLibrary;
using ArcsForGis.BusinessLayer;
using System.ComponentModel;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    public partial class ConfigureLoggingUserControl : UserControl
    {
        #region Public Properties

        public LogFileConfiguration LogFileConfig { get; private set; }

        #endregion

        #region Constructor

        public ConfigureLoggingUserControl()
        {
            InitializeComponent();
            LogFileConfig = LogFileConfiguration.Fetch();
        }

        #endregion

        #region Event Handlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.layoutRoot.DataContext = LogFileConfig;
            }
        }

        private void ChangePath_Click(object sender, RoutedEventArgs e)
        {
            // CheckFileExists is false, so the user can name a log file that does not exist yet.
            var dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.FileName = LogFileConfig.LogFileName;
            dialog.Multiselect = false;
            dialog.CheckFileExists = false;

            // The WinForms dialog gets this control's window as its owner.
            if (dialog.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                // A cancelled dialog leaves the current name unchanged.
                LogFileConfig.LogFileName = dialog.FileName;
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            LogFileConfig.WriteLogSettings();
        }

        #endregion
    }
}
