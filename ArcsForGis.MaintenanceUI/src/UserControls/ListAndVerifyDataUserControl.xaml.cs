/*
 * Lists the installed charts in a grid and lets the user verify the selected charts or all of
 * them. One ListAndVerifyData instance is fetched at construction and shared by every handler. On
 * load it is initialised behind a working dialog, and its installed list is sorted by chart number
 * and bound to the grid. Sorting of the first column is done here by re-sorting that same list,
 * with a flag that tracks the current direction. Verification reads three hardware-key flags from
 * application properties, asks for confirmation, runs in the background while a message listener
 * collects messages, and then reports any errors.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Text;

using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.ControlLibrary.Dialogs;
using ArcsForGis.Common.Resources;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    public partial class ListAndVerifyDataUserControl : UserControl
    {
        /// <summary>
        /// Fetched once in the constructor; the grid binds to its InstalledList, and the verify
        /// handlers call it.
        /// </summary>
        public ListAndVerifyData VerifyData { get; private set; }
        
        public ListAndVerifyDataUserControl()
        {
            InitializeComponent();
            this.VerifyData = ListAndVerifyData.Fetch();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in design mode, so the designer does not load or verify chart data.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Set before Initialise so that the call sees it.
                this.VerifyData.BuildInstalledList = true;

                WorkingDialog.RunBackgroundAction(() =>
                {
                    this.VerifyData.Initialise();
                }, "Loading Installed Charts");

                // Sorting and binding run after the background call, on whatever list Initialise
                // left.
                ChartDetail.CompareChartNumbers cs = new ChartDetail.CompareChartNumbers();
                this.VerifyData.InstalledList.ListofChartDetails.Sort(cs);
                this.bChartNoDefaultSortOrder = true;
                // Clearing ItemsSource first forces the grid to re-read the list, because the list
                // was sorted in place and is the same reference.
                this.gridInstalled.ItemsSource = null;
                this.gridInstalled.ItemsSource = this.VerifyData.InstalledList.ListofChartDetails;
            }
        }

        /// <summary>
        /// True while the list is in ascending chart-number order; it decides which way the next
        /// click on the first column sorts.
        /// </summary>
        private bool bChartNoDefaultSortOrder;
        private void gridInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Only the column at display index 0 is sorted here; Handled stops the DataGrid's own
            // sort for it.
            if (e.Column.DisplayIndex == 0)
            {
                e.Handled = true;
                
                // After load the flag is true, so the first click sorts descending and clears it;
                // a second click sorts ascending again.
                if (this.bChartNoDefaultSortOrder)
                {
                    ChartDetail.RevCompareChartNumbers reverseComparer = new ChartDetail.RevCompareChartNumbers();
                    this.VerifyData.InstalledList.ListofChartDetails.Sort(reverseComparer);
                    this.bChartNoDefaultSortOrder = false;
                }
                else
                {
                    ChartDetail.CompareChartNumbers cr = new ChartDetail.CompareChartNumbers();
                    this.VerifyData.InstalledList.ListofChartDetails.Sort(cr);
                    this.bChartNoDefaultSortOrder = true;
                }
                this.gridInstalled.ItemsSource = null;
                this.gridInstalled.ItemsSource = this.VerifyData.InstalledList.ListofChartDetails;

                // The header arrow follows the flag, because the grid's own sort did not set it.
                ListSortDirection ld = (this.bChartNoDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending);
                e.Column.SortDirection = ld;
            }
            else
            {
                // Other columns keep the default sort; clearing the flag makes the next click on
                // the first column sort ascending.
                this.bChartNoDefaultSortOrder = false;
            }
        }

        private void VerifySelected_Click(object sender, RoutedEventArgs e)
        {
            // All three keys must be in Application.Current.Properties as bools, or the unboxing
            // casts throw.
            this.VerifyChartData(false, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
        }

        private void VerifyAll_Click(object sender, RoutedEventArgs e)
        {
            this.VerifyChartData(true, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
        }

        private void VerifyChartData(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // Created before Verify runs so that the messages it raises are caught; the listener
            // is released when the using block ends.
            using (MessageListener msglistener = MessageListener.CreateAndRegister(null, null, false))
            {
                int nNumberToVerify = this.VerifyData.GetNumberOfChartsToVerify(isAllSelected);
                if (nNumberToVerify == 0)
                {
                    MessageBox.Show("No charts selected!", ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    // For 1 this gives "1 Chart selected."; for 3 it gives "3 Charts selected."
                    string strMessage = string.Format("{0} Chart{1} selected.\nDo you wish to continue?", nNumberToVerify, nNumberToVerify == 1 ? "" : "s");
                    MessageBoxResult mresult = MessageBox.Show(strMessage, ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (mresult == MessageBoxResult.Yes)
                    {
                        WorkingDialog.RunBackgroundAction(() =>
                        {
                            this.VerifyData.Verify(isAllSelected, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                        }, "Verifying Chart Data");

                        // Only messages of type Error are counted; other types raise no dialog.
                        int nNoOfErrors = msglistener.MessageList.Where(x => x.MessageType == MessageType.Error).Count();
                        if (nNoOfErrors > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(nNoOfErrors == 1 ? "An error" : "Errors");
                            sb.Append(" occured whilst attempting to verify charts.");
                            sb.Append(Environment.NewLine);
                            sb.Append("Please see message log for detailed explanation.");

                            MessageBox.Show(sb.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                }
            }
        }

        private void SelectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            // Passing true selects the grid's rows; the handler below passes false to deselect
            // them.
            ContextMenuHelper.ChartDetailRowSelector(this.gridInstalled, true);
        }

        private void DeselectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(this.gridInstalled, false);
        }
    }
}
