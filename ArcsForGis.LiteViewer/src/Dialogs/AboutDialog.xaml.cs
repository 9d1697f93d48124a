/*
 * Shows a fixed product version to the XAML through data binding and closes itself when OK is
 * clicked.
 */
using System.Windows;

namespace ArcsForGis.LiteViewer.Dialogs {
    /// <summary>
    /// Interaction logic for AboutDialog.xaml
    /// </summary>
    public partial class AboutDialog : Window {
        #region Properties

        public string ProductVersionNumber { get; private set; }

        #endregion

        #region Constructors and Destructors

        public AboutDialog() {
            this.InitializeComponent();

            ProductVersionNumber = "2.6.0";

            // The version is assigned before the DataContext because the property raises no change
            // notification, so bindings under layoutRoot only see the value present when they are
            // resolved.
            layoutRoot.DataContext = this;
        }

        #endregion

        #region Methods

        private void btnOK_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        #endregion
    }
}
