/*
 * Hosts the page frame. The constructor hands itself to PagePicker and then navigates the frame to
 * whichever start page PagePicker picks. Back navigation inside the frame is refused.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using ArcsForGis.LiteViewer.Pages;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.LiteViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {            
            InitializeComponent();            
            // This must be set before ChoosePageToOpen runs, because that method passes
            // ParentWindow into PinAndLicensePage.
            PagePicker.ParentWindow = this;            
            MainFrame.Navigate(PagePicker.ChoosePageToOpen());
        }

        private void MainFrame_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Cancelling Back-mode navigation keeps the frame on the current page, while forward
            // and new navigations pass through.
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                e.Cancel = true;
            }         
        }
        private void OpenChartOnNewMainPage()
        {
            MainPage mpage = new MainPage(this);
            mpage.OpenChart();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {         
        }
    }
}
