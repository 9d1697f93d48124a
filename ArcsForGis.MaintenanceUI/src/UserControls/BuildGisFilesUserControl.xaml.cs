/*
 * Lists the installed charts in a grid and builds GIS files for the selected charts or for all of
 * them. On load it initialises the shared builder in a background action and sorts the installed
 * list by chart number. It binds the grid to that list. Chart number sorting is handled in code,
 * and a flag tracks the direction. Both build buttons share one path: count the charts, confirm
 * with the user, run the build in the background, save the cache lists, then report any error
 * messages collected during the build.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;
using System.ComponentModel;
using System.Windows.Media.Animation;


namespace ArcsForGis.MaintenanceUI.UserControls
{
    public partial class BuildGisFilesUserControl : UserControl
    {
        #region Private Properties

        public BuildGisFiles GisFileBuilder
        {
            get { return _gisFileBuilder; }
        }
        private BuildGisFiles _gisFileBuilder = null;
        /// <summary>
        /// True while the installed list is in ascending chart number order. The next click on the
        /// chart number column reverses whichever order this flag records.
        /// </summary>
        private bool bChartNoDefaultSortOrder;

        #endregion

        #region Constructor

        public BuildGisFilesUserControl()
        {
            InitializeComponent();
            _gisFileBuilder = BuildGisFiles.Fetch();
        }

        #endregion

        #region UserControl Event Handlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skips data loading in the designer, where the builder and application properties are
            // not available.
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                // Set before the Initialise call below, so the setting is in effect when
                // initialisation runs.
                GisFileBuilder.BuildInstalledList = true;
                // The steps after this call read InstalledList, so they depend on Initialise
                // having finished by the time RunBackgroundAction returns.
                ControlLibrary.Dialogs.WorkingDialog.RunBackgroundAction(new Action(() =>
                    {
                        GisFileBuilder.Initialise();
                        }),
                        "Loading Installed Charts");

                // The list starts in ascending chart number order, which matches the flag set just
                // below.
                ChartDetail.CompareChartNumbers CNcompare = new ChartDetail.CompareChartNumbers(); 
                GisFileBuilder.InstalledList.ListofChartDetails.Sort(CNcompare);   
                bChartNoDefaultSortOrder = true;                                            
                // Clearing ItemsSource before assigning the same list again makes the grid rebuild
                // its rows from the list that was sorted in place.
                gridInstalled.ItemsSource = null; 
                gridInstalled.ItemsSource = GisFileBuilder.InstalledList.ListofChartDetails;

                layoutRoot.DataContext = this;
            }
        }
 
        #endregion

        #region Sorting Event Handlers

        /// <summary>
        /// Example: after load the flag is true, so a first click sorts descending and a second
        /// sorts ascending again. Sorting any other column clears the flag, so the next chart
        /// number click sorts ascending.
        /// </summary>
        private void gridInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {   
            // the first column (chart number) is sorted here with the chart number comparers.
            // e.Handled stops the default sort process

            // check if the chartno has been selected for sorting
            if (e.Column.DisplayIndex == 0)                                      
            {   
                // Marking the event handled stops the grid's own sort, which would otherwise
                // override the comparer order.
                e.Handled = true;                                                   
                ListSortDirection lsd;

                if (bChartNoDefaultSortOrder)                                       
                {  
                    ChartDetail.RevCompareChartNumbers CNrevcompare = new ChartDetail.RevCompareChartNumbers();
                    GisFileBuilder.InstalledList.ListofChartDetails.Sort(CNrevcompare);  
                    bChartNoDefaultSortOrder = false;
                }
                else
                {
                    ChartDetail.CompareChartNumbers CNcompare = new ChartDetail.CompareChartNumbers();             
                    GisFileBuilder.InstalledList.ListofChartDetails.Sort(CNcompare);   
                    bChartNoDefaultSortOrder = true;                                 
                }

                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = GisFileBuilder.InstalledList.ListofChartDetails;

                // The arrow on the column header is set to match the order just applied: a false
                // flag shows Descending.
                lsd = (bChartNoDefaultSortOrder == false) ? ListSortDirection.Descending : ListSortDirection.Ascending;
                e.Column.SortDirection = lsd;
            }
            else
            {
                // Other columns use the grid's default sort, which leaves the chart number order
                // unknown. Clearing the flag makes the next chart number click sort ascending.
                bChartNoDefaultSortOrder = false; 
            }
        }     

        #endregion

        #region On Click Event Handlers

        private void BuildSelected_Click(object sender, RoutedEventArgs e)
        {
            BuildFiles(false);
        }

        private void BuildAll_Click(object sender, RoutedEventArgs e)
        {
            BuildFiles(true);
        }

        /// <summary>
        /// isAllSelected chooses between every chart and only the charts whose rows are selected.
        /// The listener is disposed on every exit, including the early return when no charts are
        /// chosen.
        /// </summary>
        private void BuildFiles(bool isAllSelected)
        {
            // Set up the listener to get error messages from the build thread.
            using(ArcsForGis.Common.Messaging.MessageListener messageListener = MessageListener.CreateAndRegister())
            {
                // The count drives both the empty check and the confirmation text.
                int noOfChartsSelected = GisFileBuilder.GetNumberOfChartsToBuildFor(isAllSelected);

                if (noOfChartsSelected == 0)
                {
                    MessageBox.Show("No charts selected!", ArcsForGis.Common.Resources.ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // Example: a count of 1 gives "1 Chart selected.", and a count of 3 gives "3
                // Charts selected."
                string message = string.Format("{0} Chart{1} selected.\nDo you wish to continue?", noOfChartsSelected, noOfChartsSelected == 1 ? "" : "s");
                MessageBoxResult response = MessageBox.Show(message, ArcsForGis.Common.Resources.ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (response == MessageBoxResult.Yes)
                {
                    ControlLibrary.Dialogs.WorkingDialog.RunBackgroundAction(new Action(() =>
                        {
                            // These three casts throw if any of the properties is missing or is
                            // not a bool.
                            GisFileBuilder.Build(isAllSelected, (bool)System.Windows.Application.Current.Properties["UseHardwareKey"],
                                (bool)System.Windows.Application.Current.Properties["nEWHardwarekeyFound"],
                                (bool)System.Windows.Application.Current.Properties["oLDHardwareKeyFound"]);
                        }),
                        "Building GIS Files");
                    // The cache lists are saved after the build whether or not it reported errors.
                    CxData.FetchSingleton().SaveCacheLists();
                    // Only Error-type messages that the listener collected during this build are
                    // counted. Other message types never trigger the error box.
                    int noOfErrors = messageListener.MessageList.Where(x => x.MessageType == MessageType.Error).Count();
                    if(noOfErrors > 0)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(noOfErrors == 1 ? "An error" : "Errors");
                        sb.Append(" occured whilst attempting to build GIS files.");
                        sb.Append(Environment.NewLine);
                        sb.Append("Please see message log for detailed explanation.");
                        MessageBox.Show(sb.ToString(),ArcsForGis.Common.Resources.ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }

            }
        }

       
        #endregion

        #region Context Menu Event Handlers

        /// <summary>
        /// Works on the rows highlighted in the grid, not on the rows already ticked.
        /// </summary>
        private void SelectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(this.gridInstalled, true);
        }

        private void DeselectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(this.gridInstalled, false);
        }



        #endregion

    }

}
