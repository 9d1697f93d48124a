/*
 * A window whose only code-behind behavior is closing itself when OK is clicked; its content comes
 * entirely from the XAML.
 */
using System.Windows;

namespace ArcsForGis.LiteViewer.Dialogs
{
    /// <summary>
    /// Interaction logic for ChartDetailsDialog.xaml
    /// </summary>
    public partial class ChartDetailsDialog : Window
    {
        public ChartDetailsDialog() : base()
        {
            InitializeComponent();
        }

        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
