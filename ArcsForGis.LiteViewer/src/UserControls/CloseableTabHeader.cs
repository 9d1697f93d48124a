/*
 * Tab header control whose code only loads its XAML in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace ArcsForGis.LiteViewer.UserControls
{
    /// <summary>
    /// Interaction logic for CloseableTabHeader.xaml
    /// </summary>
    public partial class CloseableTabHeader : UserControl
    {
        public CloseableTabHeader()
        {
            InitializeComponent();
        }
    }
}
