/*
 * User control that lists installed charts in a DataGrid and hands the chosen chart to its parent.
 * On load and on refresh it fills ChartData inside a WorkingDialog background action, sorts the
 * list by chart number and rebinds the grid. Selection changes rebuild SelectedCharts and store it
 * in Application.Current.Properties. A double click or Enter stores the entry under
 * "SelectedChart" and raises the bubbling OpenChartDoubleClick routed event. Sorting on the first
 * and third columns is done by hand on the underlying list. Several bool fields coordinate these
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.ControlLibrary.Dialogs;
using ArcsForGis.BusinessLayer;
using ArcsForGis.LiteViewer.Dialogs;
using System.Windows.Automation;

namespace ArcsForGis.LiteViewer.UserControls
{
    public partial class OpenChartUserControl : UserControl
    {
        #region Data Members         
        /// <summary>
        /// Static, so it is registered once and shared by every instance of the control.
        /// </summary>
        public static RoutedEvent DoubleClickGridEvent;
        public ArcsDisplayDataEntry oEntry;
        /// <summary>
        /// True while the list is in ascending chart-number order; each click on the first column
        /// flips it.
        /// </summary>
        private bool bChartNoDefaultSortOrder;
        /// <summary>
        /// True while the list is in ascending scale order; each click on the third column flips
        /// it.
        /// </summary>
        private bool bChartScaleDefaultSortOrder;
        /// <summary>
        /// Cleared during refresh so selection changes raised while rebinding don't rebuild
        /// SelectedCharts.
        /// </summary>
        private bool bDoSelectionChange;
        private bool bChartAvailable;
        /// <summary>
        /// Set while a custom sort rebinds the grid, so any selection change raised then skips
        /// collecting cells; reset before the sort handler returns.
        /// </summary>
        private bool bNoDefaultOrder;
        /// <summary>
        /// Upper bound that DownRow uses; it is reset whenever the list is loaded.
        /// </summary>
        private int iChartCount;
               
        //Get Chart Installer to read available charts.
        public InstalledChartData ChartData { get; private set; }
        //Array to store selected charts from datagrid.
        public List<ArcsDisplayDataEntry> SelectedCharts = new List<ArcsDisplayDataEntry>();
        //Get if a chart is available.
        public bool ChartAvailable  
        {
            get { return bChartAvailable; }            
        }
        
        /// <summary>
        /// Supplies the base path that is prepended to each entry's AdmPath to form the chart path
        /// shown in txtbChartPath.
        /// </summary>
        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();
        #endregion
        #region Constructors
                
        public OpenChartUserControl()
        {
            InitializeComponent();
            bDoSelectionChange = true;   //Used to check for changes when refreshing - used to prevent unwanted selection events
            bChartAvailable = false;    //Used to show if there is/are any chart(s) available            
            txtbChartPath.Text = "";     //Used to store chart path for later functions            
            ChartData = new InstalledChartData(); //Important member - reads chart files
            gridInstalled.Focus();  //Sets keyboard focus in datagrid.

            // GetRoutedEventsForOwner returns null until an event is registered for this type.
            // Registering the same name and owner twice throws, so only the first instance
            // registers.
            if (EventManager.GetRoutedEventsForOwner(typeof(OpenChartUserControl)) == null)
            {
                DoubleClickGridEvent = EventManager.RegisterRoutedEvent("OpenChartDoubleClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OpenChartUserControl));
            }
                       
        }
        #endregion

        #region Events
        // Called when form loads - fills up the datagrid.
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer there is no chart data to load, so the grid is left empty.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                WorkingDialog.RunBackgroundAction(() =>
                    ChartData.Initialise(),
                    "Loading Installed Charts"
                );

                // The initial ascending chart-number order matches bChartNoDefaultSortOrder = true
                // below, so the first click on the first column sorts descending.
                var scaler = new ArcsDisplayDataEntry.CompareChartNumbers();
                ChartData.FullInstalledList.Sort(scaler);
                bChartNoDefaultSortOrder = true;
                bChartScaleDefaultSortOrder = false;
                // List<T> raises no change notifications, so clearing and then reassigning
                // ItemsSource makes the grid re-read the list it already holds.
                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = ChartData.FullInstalledList;
                
                //Set iChartCount for later use in scrolling the datagrid with the keyboard.
                iChartCount = ChartData.FullInstalledList.Count;  
            }                                                        
        }
        //Used to return a chart to the MainWindow class.
        public event RoutedEventHandler OpenChartDoubleClick
        {
            // Handlers go through the routed-event store, so parents can also listen with
            // AddHandler as the event bubbles up.
            add { AddHandler(DoubleClickGridEvent, value); }
            remove { RemoveHandler(DoubleClickGridEvent, value); }
        }
        // Refresh ArcsForGisLite
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Suppresses selection handling until the list has been reloaded and rebound.
            bDoSelectionChange = false;
            txtbChartPath.Text = "";

            // Replaces the instance with one from InstalledChartData.Fetch, unlike the
            // constructor's new instance, and initialises it again.
            ChartData = InstalledChartData.Fetch();
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                WorkingDialog.RunBackgroundAction(() =>
                    ChartData.Initialise(),
                    "Loading Installed Charts"
                );
                var scaler = new ArcsDisplayDataEntry.CompareChartNumbers();
                ChartData.FullInstalledList.Sort(scaler);
                bChartNoDefaultSortOrder = true;
                bChartScaleDefaultSortOrder = false;
                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = ChartData.FullInstalledList;
                iChartCount = ChartData.FullInstalledList.Count;
            }
            // Selection handling is re-enabled before SelectedCharts is cleared, so after a
            // refresh nothing counts as selected until the user picks again.
            bDoSelectionChange = true;
            SelectedCharts.Clear();
        }

        /// <summary>
        /// Shows chart details for selected chart. Only used when more than one chart is selected.
        /// </summary>        
        private void btnDetails_Click(object sender, RoutedEventArgs e)
        {
            //List of selected charts from the datagrid.
            var charts = gridInstalled.SelectedItems;
            // Needs a prior selection event to have filled SelectedCharts. Only the first of
            // SelectedItems is shown, however many are selected.
            if (SelectedCharts.Count > 0)
            {
                if (gridInstalled.SelectedCells != null)
                {
                    ChartDetailsDialog details = new ChartDetailsDialog();
                    details.chartDetailsUserControl1.oEntryToDisplay = (ArcsDisplayDataEntry)charts[0];
                    details.ShowDialog();
                }
            }
        }
        private void gridInstalled_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (bDoSelectionChange)
            {
                SelectedCharts.Clear();
                bChartAvailable = false;
                
                // Cells are collected only when the handler is not inside a custom sort.
                if (gridInstalled.SelectedCells.Count > 0 && !bNoDefaultOrder)
                {//Default means Chart Number(msi) or Scale(mi) unless no default or default order has already been used.
                    // Stepping by 3 takes one cell from each group of three selected cells. For
                    // example, 6 cells give i = 0 and 3, which adds two entries. With a single
                    // selected cell, Count-1 is 0, so nothing is added.
                    for (int i = 0; i < gridInstalled.SelectedCells.Count-1; i = i + 3)
                    {//Adds selected chart to list
                        SelectedCharts.Add((ArcsDisplayDataEntry)gridInstalled.SelectedCells[i].Item);                        
                    }
                    var charts = gridInstalled.SelectedItems;
                    // The dialog is built only to hold the first selected entry, and its AdmPath
                    // is joined to the registry path for txtbChartPath.
                    ChartDetailsDialog details = new ChartDetailsDialog();
                    details.chartDetailsUserControl1.oEntryToDisplay = (ArcsDisplayDataEntry)charts[0];
                    txtbChartPath.Text = _regHelper.GetArcsPath() + details.chartDetailsUserControl1.oEntryToDisplay.AdmPath;
                }
                // Published on every handled selection change, even when the list is empty. The
                // Details button and ChartAvailable are set the same way, whatever the selection
                // count.
                Application.Current.Properties["SelectedCharts"] = SelectedCharts;
                btnDetails.IsEnabled = true;
                bChartAvailable = true;
                bNoDefaultOrder = false;
            }
        }
        //Used for sorting the datagrid by the chart number(msi) and chart scale(mi).
        private void gridInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // In the first (chart number) column, e.Handled stops the DataGrid's own sort and the
            // list is sorted in place. After load the flag is true, so the first click sorts
            // descending, sets the flag false and shows Descending. The next click sorts ascending
            // again.
            if (e.Column.DisplayIndex == 0)
            {
                txtbChartPath.Text = "";
                bNoDefaultOrder = true;
                bChartScaleDefaultSortOrder = false;

                // Without this the DataGrid would apply its own sort on top of the custom order.
                e.Handled = true;
                if (bChartNoDefaultSortOrder)
                {
                    var reverseScaler = new ArcsDisplayDataEntry.RevCompareChartNumbers();
                    ChartData.FullInstalledList.Sort(reverseScaler);
                    bChartNoDefaultSortOrder = false;
                }
                else
                {
                    var scaler = new ArcsDisplayDataEntry.CompareChartNumbers();
                    ChartData.FullInstalledList.Sort(scaler);
                    bChartNoDefaultSortOrder = true;
                }

                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = ChartData.FullInstalledList;
                
                bNoDefaultOrder = false;
                var newDirection = bChartNoDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending;
                e.Column.SortDirection = newDirection;
            }
            else if (e.Column.DisplayIndex == 1)
            {
                // The second column uses the DataGrid's built-in sort, so only the path and
                // SelectedCharts are cleared.
                txtbChartPath.Text = "";
                bNoDefaultOrder = false;
                SelectedCharts.Clear();
            }
            else if (e.Column.DisplayIndex == 2)
            {
                txtbChartPath.Text = "";
                bNoDefaultOrder = true;

                e.Handled = true;
                // Clearing the chart-number flag means the next click on the first column sorts
                // ascending rather than descending.
                bChartNoDefaultSortOrder = false;
                // The scale flag starts false after load, so the first click on this column sorts
                // ascending, sets the flag true and shows Ascending.
                if (bChartScaleDefaultSortOrder)
                {
                    var reverseScaler = new ArcsDisplayDataEntry.RevCompareChartScale();
                    ChartData.FullInstalledList.Sort(reverseScaler);
                    bChartScaleDefaultSortOrder = false;
                }
                else
                {
                    var scaler = new ArcsDisplayDataEntry.CompareChartScale();
                    ChartData.FullInstalledList.Sort(scaler);
                    bChartScaleDefaultSortOrder = true;
                }

                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = ChartData.FullInstalledList;

                bNoDefaultOrder = false;
                var newDirection2 = bChartScaleDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending;
                e.Column.SortDirection = newDirection2;
            }
            else //for all other columns
            {
                // Resetting both flags makes the next click on either custom column sort
                // ascending.
                bChartNoDefaultSortOrder = false;
                bChartScaleDefaultSortOrder = false;
            }
        }
        /// <summary>
        /// Scrolls the datagrid to the first chart entry with variable sKey.
        /// </summary>
        /// <param name="sKey"></param>
        public void ScrollGrid(string sKey)
        {
            // Linear search in displayed order that stops at the first entry whose Chart starts
            // with sKey. An empty sKey matches the first row. Setting SelectedItem raises the
            // grid's selection handling. oEntry keeps the last entry examined.
            for (int i = 0; i < gridInstalled.Items.Count; i++)
            {
                oEntry = (ArcsDisplayDataEntry)gridInstalled.Items[i];
                if (oEntry.Chart.StartsWith(sKey))
                {
                    gridInstalled.ScrollIntoView(gridInstalled.Items[i]);
                    gridInstalled.SelectedItem = gridInstalled.Items[i];
                    break;
                }
            }
        }
        /// <summary>
        /// If a chart cell is double clicked then chart is launched.
        /// </summary>
        public void gridInstalled_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double clicks whose source sits directly inside a ContentPresenter launch a
            // chart; any other source is ignored.
            DependencyObject parent = System.Windows.Media.VisualTreeHelper.GetParent((DependencyObject)e.OriginalSource);
            Type objType = parent.GetType();
            if (objType == typeof(ContentPresenter))
            {
                LaunchChartFromDoubleClick();
            }
        }
        /// <summary>
        /// Charts are launched from this method and returned to MainWindow.
        /// </summary>
        public void LaunchChartFromDoubleClick()
        {
            var _selectedItem = gridInstalled.SelectedItem;
            // Nothing is launched without a selection. The entry is read from the first selected
            // cell.
            if (_selectedItem != null)
            {
                txtbChartPath.Text = _regHelper.GetArcsPath() + ((ArcsDisplayDataEntry)gridInstalled.SelectedCells[0].Item).AdmPath;
                // Stored before the event is raised, so it is already in place when listeners
                // handle OpenChartDoubleClick.
                Application.Current.Properties["SelectedChart"] = (ArcsDisplayDataEntry)gridInstalled.SelectedCells[0].Item;
                RaiseEvent(new RoutedEventArgs(DoubleClickGridEvent, this));
            }
        }

        #region Private Keyboard Funtions

        public void DownRow()
        {
            // Stops at the last row, using the count from load or refresh. With no selection (-1)
            // it moves to row 0. Focus goes back to the grid in every case.
            if (gridInstalled.SelectedIndex < iChartCount - 1)
            {
                gridInstalled.SelectedIndex++;
                gridInstalled.ScrollIntoView(gridInstalled.Items[gridInstalled.SelectedIndex]);
            }
            gridInstalled.Focus();
        }
        public void UpRow()
        {
            // Stops at row 0; with no selection (-1) nothing changes.
            if (gridInstalled.SelectedIndex > 0)
            {
                gridInstalled.SelectedIndex--;
                gridInstalled.ScrollIntoView(gridInstalled.Items[gridInstalled.SelectedIndex]);
            }
        }       
        #endregion
        #region Event Handlers
        /// <summary>
        /// Event handler for launching a chart when the enter key is pressed and used for scrolling the datagrid.
        /// </summary>
        private void gridInstalled_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown runs before the DataGrid's own key handling. Marking Enter, Down and
            // Up as handled keeps the grid from also moving the selection, so each key moves it
            // once or launches the chart.
            if (e.Key.Equals(Key.Return))
            {
                e.Handled = true;                
                LaunchChartFromDoubleClick();                
            }
            else if (e.Key.Equals(Key.Down))
            {
                e.Handled = true;
                DownRow();
            }
            else if (e.Key.Equals(Key.Up))
            {
                e.Handled = true;
                UpRow();
            }            
        }
        #endregion
        #endregion
    }
}
