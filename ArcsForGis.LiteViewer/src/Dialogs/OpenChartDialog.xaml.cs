/*
 * Lets the user pick charts in an embedded chart list and confirm with OK or a double-click on the
 * grid. Typed keys build a search prefix that is handed to the grid's ScrollGrid. A three-second
 * timer clears the prefix after typing pauses, and the Up and Down keys move the row and reset it.
 * The dialog returns DialogResult true only when at least one chart is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using ArcsForGis.BusinessLayer.Cache;

namespace ArcsForGis.LiteViewer.Dialogs
{
    /// <summary>
    /// Interaction logic for OpenChartDialog.xaml
    /// </summary>
    public partial class OpenChartDialog : Window
    {
        List<ArcsDisplayDataEntry> SelectedCharts = new List<ArcsDisplayDataEntry>();
        DispatcherTimer myTimer;
        /// <summary>
        /// Holds the text typed since the timer last fired, and is empty between searches.
        /// </summary>
        string sKeyBuffer;

        public OpenChartDialog()
            : base()
        {
            InitializeComponent();

            sKeyBuffer = "";
			// A double-click in the grid bubbles up as a routed event and goes through the same
			// selection check as OK.
			AddHandler(UserControls.OpenChartUserControl.DoubleClickGridEvent, new RoutedEventHandler(btnOK_Click));

            myTimer = new DispatcherTimer();
            myTimer.Interval = TimeSpan.FromSeconds(3);
            myTimer.Tick += new EventHandler(OnTimedEvent);
        }

        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void btnOK_Click(object sender, RoutedEventArgs e)
        {
			// With no selection nothing happens and the dialog stays open. Otherwise Handled stops
			// the routed event from travelling further before the dialog closes.
			int count = openChartUserControl1.SelectedCharts.Count;
            if (count > 0)
            {
                DialogResult = true;
                e.Handled = true;
                Close();
            }
        }
        
        void OpenChartWindow_KeyDown(object sender, KeyEventArgs e)
        {
            String key;

            key = ParseKeyCode(e.Key);

			if (key == "Return")
			{
				// Return is swallowed when no chart is available, and otherwise left unhandled for
				// other handlers.
				if (!openChartUserControl1.ChartAvailable)
					e.Handled = true;
			}
			else if (key == "Down")
			{
				e.Handled = true;
				openChartUserControl1.DownRow();
				sKeyBuffer = "";
			}
			else if (key == "Up")
			{
				e.Handled = true;
				openChartUserControl1.UpRow();
				sKeyBuffer = "";
			}
            else if (key == "Escape")
            {
                Close();
            }
            else
            {
                // Typing 4 then 1 gives the buffer "41", while keys such as Tab are appended as
                // their whole enum name.
                sKeyBuffer += key;
				openChartUserControl1.ScrollGrid(sKeyBuffer);
                myTimer.Start();
            }
        }

        /// <summary>
        /// NumPad7 drops its six-letter "NumPad" prefix to give "7", D7 drops the "D" to give "7",
        /// OemMinus becomes "-", and any other key keeps its enum name.
        /// </summary>
        String ParseKeyCode(System.Windows.Input.Key key)
        {
            String KeyCode = key.ToString();
            if (key >= System.Windows.Input.Key.NumPad0 && key <= System.Windows.Input.Key.NumPad9)
                KeyCode = KeyCode.Remove(0, 6);
            else if (key >= System.Windows.Input.Key.D0 && key <= System.Windows.Input.Key.D9)
                KeyCode = KeyCode.Remove(0, 1);
            else if (KeyCode == "OemMinus")
                KeyCode = "-";
            return KeyCode;
        }
        
        private void OnTimedEvent(Object sender, EventArgs e)
        {
            // Stopping first means the buffer is cleared once per started interval, not every
            // three seconds.
            myTimer.Stop();
            sKeyBuffer = "";
        }
    }
}
