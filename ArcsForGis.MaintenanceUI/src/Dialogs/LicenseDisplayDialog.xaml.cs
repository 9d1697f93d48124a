/*
 * Loads the license dialog's XAML and owns it to the application's main window, so it stays above
 * that window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ArcsForGis.MaintenanceUI.Dialogs
{
    /// <summary>
    /// Interaction logic for LicenseDisplayDialog.xaml
    /// </summary>
    public partial class LicenseDisplayDialog : Window
    {
        public LicenseDisplayDialog()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }
    }
}
