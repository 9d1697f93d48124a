/*
 * Shows a message and lets the user choose the chart source folder, starting from the path the
 * registry helper returns and writing the chosen path back under the chart registry value only
 * when OK is pressed. Browsing changes the text box only when the folder dialog returns OK.
 */
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.MaintenanceUI.Dialogs
{
    /// <summary>
    /// Interaction logic for FetchCdPathDialog.xaml
    /// </summary>
    public partial class FetchCdPathDialog : Window
    {
        private readonly RegistryHelper _registryHelper;

        public FetchCdPathDialog(string message)
        {
            InitializeComponent();
            _registryHelper = RegistryHelper.FetchSingleton();
            txtBlockMessage.Text = message;
            txtPath.Text = _registryHelper.GetChartSourcePath();
            Owner = PagePicker.ParentWindow;
        }

        /// <summary>
        /// The chained constructor runs first, so this owner replaces the PagePicker.ParentWindow
        /// default.
        /// </summary>
        public FetchCdPathDialog(string message, Window owner)
            : this(message)
        {
            Owner = owner;
        }

        private void btnChangePath_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = txtPath.Text };
            var result = folderBrowserDlg.ShowDialog(this.GetIWin32Window());
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            txtPath.Text = folderBrowserDlg.SelectedPath.BuildTerminatedFolderPath();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false, and nothing is
            // written to the registry.
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            _registryHelper.SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, txtPath.Text);
            // The registry write comes before this line because setting DialogResult closes the
            // dialog and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
