using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace ArcsForGis.ControlLibrary.Dialogs
{
    /// <summary>
    /// Interaction logic for AppLockDialog.xaml. Locks the application after too many invalid PINs
    /// and closes itself once the wait is over.
    /// </summary>
    public partial class AppLockDialog : Window
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer();
        private bool _isWaitOver;

        /// <param name="waitTime">The wait in seconds.</param>
        public AppLockDialog(int waitTime)
        {
            InitializeComponent();
            txtMessage.Text = string.Format("Too many invalid pins. Please wait {0} seconds before trying again.", waitTime);
            _timer.Interval = TimeSpan.FromSeconds(waitTime);
            _timer.Tick += Timer_Tick;
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _isWaitOver = true;
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The lock cannot be closed before the wait is over.
            e.Cancel = !_isWaitOver;
        }
    }
}
