using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    /// <summary>
    /// Usercontrol for the message viewer
    /// </summary>
    public partial class MessageViewerUserControl : UserControl
    {
        #region Dependency properties

        /// <summary>
        /// Gets or sets the message list
        /// </summary>
        /// <value>The message list.</value>
        public BindingList<IMessage> MessageList
        {
            get { return (BindingList<IMessage>)GetValue(MessageListProperty); }
            set { SetValue(MessageListProperty, value); }
        }

        /// <summary>
        /// DepenedencyProperty MessageProperty
        /// </summary>
        public static readonly DependencyProperty MessageListProperty =
            DependencyProperty.Register("MessageList", typeof(BindingList<IMessage>),
                typeof(MessageViewerUserControl), new UIPropertyMetadata(null));

        #endregion //Dependency properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageViewerUserControl" /> class.
        /// </summary>
        public MessageViewerUserControl()
        {
            SetCurrentValue(MessageListProperty, new BindingList<IMessage>());
            InitializeComponent();
        }

        #endregion //Constructors

        #region Event handlers

        /// <summary>
        /// Binding MessageList needs this control as its source, so the grid's DataContext is set
        /// here rather than taken from the host. The grid shows no rows until it has loaded.
        /// </summary>
        private void grdMessages_Loaded(object sender, RoutedEventArgs e)
        {
            grdMessages.DataContext = this;
        }

        #endregion //Event handlers
    }
}
