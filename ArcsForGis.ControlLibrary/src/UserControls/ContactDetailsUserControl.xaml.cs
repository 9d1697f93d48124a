using System.Windows.Controls;

namespace ArcsForGis.ControlLibrary.UserControls
{
    /// <summary>
    /// Interaction logic for ContactDetailsUserControl.xaml. Shows the product name and the
    /// ProductVersionNumber of the inherited DataContext.
    /// </summary>
    public partial class ContactDetailsUserControl : UserControl
    {
        public ContactDetailsUserControl()
        {
            InitializeComponent();
        }
    }
}
