using System;
using System.Windows;
using System.Windows.Threading;

namespace ARCSForGISInstaller
{
    /// <summary>
    /// Shown modally before the main window; closes itself after two seconds.
    /// </summary>
    public partial class Splash : Window
    {
        public Splash()
        {
            InitializeComponent();
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            timer.Tick += (s, e) => { timer.Stop(); Close(); };
            timer.Start();
        }
    }
}
