using System.Windows;
using System.Windows.Controls;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// The page reached after a good PIN: one tab for each maintenance screen, and a message log of
    /// everything recorded while the page is shown.
    /// </summary>
    public partial class MaintenancePage : Page
    {
        public MaintenancePage(Window owner)
        {
            InitializeComponent();
            if (owner != null)
                owner.Title = ArcsForGisResource.MaintenanceAppTitle;
            Messages = MessageListener.CreateUnsubscribed(this.CreateDispatchedLogMessageAction(), this.CreateDispatchedClearMessagesAction());
            msgViewer.MessageList = Messages.MessageList;
            frmPermits.Navigate(new PermitPage());
            frmVerify.Navigate(new VerifyPage());
        }

        public MessageListener Messages { get; private set; }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Messages.Subscribe();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            Messages.Unsubscribe();
        }
    }
}
