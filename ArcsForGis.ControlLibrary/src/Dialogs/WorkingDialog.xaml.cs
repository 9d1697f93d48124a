using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows;

namespace ArcsForGis.ControlLibrary.Dialogs
{
    /// <summary>
    /// Interaction logic for WorkingDialog.xaml
    /// </summary>
    public partial class WorkingDialog : Window
    {
        private readonly Action _action;
        private Exception _error;
        private bool _isFinished;

        private WorkingDialog(Action action, string message)
        {
            InitializeComponent();
            _action = action;
            txtMessage.Text = message;
        }

        /// <summary>
        /// Runs the action on a worker thread while a modal window shows the message, and returns
        /// once the action has finished. An exception from the action is thrown again here.
        /// </summary>
        public static void RunBackgroundAction(Action action, string message)
        {
            var dialog = new WorkingDialog(action, message) { Owner = Application.Current.MainWindow };
            dialog.ShowDialog();
            if (dialog._error != null)
            {
                ExceptionDispatchInfo.Capture(dialog._error).Throw();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    _action();
                }
                catch (Exception ex)
                {
                    _error = ex;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _isFinished = true;
                    Close();
                }));
            });
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The window stays until the action is done, so callers never read unfinished results.
            e.Cancel = !_isFinished;
        }
    }
}
