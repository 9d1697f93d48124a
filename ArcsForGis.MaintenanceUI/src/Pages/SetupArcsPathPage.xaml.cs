using System.IO;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// Interaction logic for SetupArcsPathPage.xaml
    /// </summary>
    public partial class SetupArcsPathPage : Page
    {
        private readonly RegistryHelper _regHelper = RegistryHelper.FetchSingleton();

        public SetupArcsPathPage()
        {
            InitializeComponent();
            txtArcsPath.Text = ArcsForGisResource.DefaultArcsPath;
        }

        private void btnChangePath_Click(object sender, RoutedEventArgs e)
        {
            // Opening the browser at the current text lets the user start from the default or the
            // last chosen path.
            var folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = txtArcsPath.Text};
            var result = folderBrowserDlg.ShowDialog(this.GetIWin32Window());
            // On cancel the text box keeps its previous value.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            txtArcsPath.Text = folderBrowserDlg.SelectedPath;
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // The folder is created before the path goes to the registry, so the stored path
            // exists once this step finishes. An empty or malformed path is reported and the page
            // stays.
            try
            {
                var di = new DirectoryInfo(txtArcsPath.Text);
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            _regHelper.SetDirectoryProfileValue(ArcsForGisResource.ArcsRegValue, txtArcsPath.Text);
            // The path is stored as typed or browsed, without terminating it.
            NavigationService.Navigate(PagePicker.ChoosePageToOpen());
        }
    }
}
