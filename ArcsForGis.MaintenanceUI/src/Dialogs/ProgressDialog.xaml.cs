/*
 * A WPF window that loads its layout from the paired XAML through InitializeComponent and holds no
 * state of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace ArcsForGis.MaintenanceUI.Dialogs
{
    /// <summary>
    /// Interaction logic for ProgressDialog.xaml
    /// </summary>
    public partial class ProgressDialog : Window
    {
        public ProgressDialog()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
        }


    }
}
