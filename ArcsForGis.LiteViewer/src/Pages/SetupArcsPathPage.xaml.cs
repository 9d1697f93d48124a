/*
 * First-run page for choosing the ARCS chart folder. It starts from the default path and lets the
 * user browse for another. On Next it makes sure the folder exists, stores it in the registry and
 * navigates to whatever page PagePicker chooses.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;

using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.LiteViewer.Pages
{
    public partial class SetupArcsPathPage : Page
    {
        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();

        public SetupArcsPathPage()
        {
            InitializeComponent();

            // Pre-filled so Next works without browsing; the text can also be edited directly.
            txtArcsPath.Text = ArcsForGisResource.DefaultArcsPath;
        }

        private void btnChangePath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            // The browser opens at the current text, and cancelling leaves that text unchanged.
            dialog.SelectedPath = txtArcsPath.Text;
            
            if (dialog.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                txtArcsPath.Text = dialog.SelectedPath;
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // The typed text is used as it stands; an empty or malformed path is reported and the
            // page stays. Create also makes any missing parent folders.
            try
            {
                DirectoryInfo oDirInfo = new DirectoryInfo(txtArcsPath.Text);
                if (!oDirInfo.Exists)
                {
                    oDirInfo.Create();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Runs only after the folder already exists or was created, so a path that Create
            // rejected is never stored.
            _regHelper.SetDirectoryProfileValue(ArcsForGisResource.ArcsRegValue, txtArcsPath.Text);
            NavigationService.Navigate(PagePicker.ChoosePageToOpen());
        }
    }
}
