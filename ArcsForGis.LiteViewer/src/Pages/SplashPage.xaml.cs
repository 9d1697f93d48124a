/*
 * Start-up page that binds a fixed version string and reports in crimson on label1 which kind of
 * hardware key the application found.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace ArcsForGis.LiteViewer.Pages {
    /// <summary>
    /// Interaction logic for SplashPage.xaml
    /// </summary>
    public partial class SplashPage : Page {
        public string ProductVersionNumber { get; private set; }

        public SplashPage() {
            InitializeComponent();

            ProductVersionNumber = "2.6.0";
            // Both entries must already be stored as bools, because a missing entry makes the
            // unboxing cast throw. The old key wins, and with neither flag set label1 keeps its
            // XAML content.
            if ((bool) System.Windows.Application.Current.Properties["oLDHardwareKeyFound"]) {
                label1.Content = "HASP Dongle Connected";
                label1.Foreground = Brushes.Crimson;
            } else if ((bool) System.Windows.Application.Current.Properties["nEWHardwarekeyFound"]) {
                label1.Content = "Sentinel Dongle Connected";
                label1.Foreground = Brushes.Crimson;
            }

            layoutRoot.DataContext = this;
        }
    }
}
