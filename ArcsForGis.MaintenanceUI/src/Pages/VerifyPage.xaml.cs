/*
 * Shows log messages through a listener that is created unsubscribed, subscribes on Loaded and
 * unsubscribes on Unloaded, so messages arrive only while the page is loaded. The layout root
 * binds to the page itself so the XAML can reach Messages.
 */
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.Common.Messaging;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// Interaction logic for VerifyPage.xaml
    /// </summary>
    public partial class VerifyPage : Page
    {
        public VerifyPage()
        {
            InitializeComponent();
            Messages = MessageListener.CreateUnsubscribed(this.CreateDispatchedLogMessageAction(), this.CreateDispatchedClearMessagesAction(), false);
        }

        public MessageListener Messages { get; private set; }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            Messages.Unsubscribe();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Messages.Subscribe();
            gridLayoutRoot.DataContext = this;
        }
    }
}
