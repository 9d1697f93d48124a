/*
 * Shows two grids of raster charts, installed and not yet installed, and lets the user add or
 * remove charts, from the whole list or only the selected rows. LoadGrids has the shared
 * RasterData object rebuild both lists, sorts them ascending by chart number and rebinds the
 * grids. Each add or remove action asks the user, runs the data work through WorkingDialog, saves
 * the CxData cache lists and reloads the grids. Installing walks the CDs that RasterData reports
 * as needed, asking for a path to each one. Three flags remember each grid's current sort
 * direction, so clicking a column header flips the order by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.ControlLibrary.Dialogs;
using ArcsForGis.Common.Resources;
using System.ComponentModel;
using ArcsForGis.MaintenanceUI.Dialogs;
using System.IO;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Enumerations;
using System.Text;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    /// <summary>
    /// Interaction logic for InstallRasterDataUserControl.xaml
    /// </summary>
    public partial class InstallRasterDataUserControl : UserControl
    {
        /// <summary>
        /// Shared by every handler; its InstalledList and NonInstalledList are the lists bound to
        /// the two grids.
        /// </summary>
        public InstallRasterData RasterData { get; private set; }
        public InstallUpdateData UpdateData { get; private set; }

        /// <summary>
        /// True while the installed grid is sorted ascending by chart number; the next chart-number
        /// header click then sorts it descending.
        /// </summary>
        private bool bInstalledChartNoDefaultSortOrder;
        /// <summary>
        /// Same as the installed flag, for the chart-number column of the non-installed grid.
        /// </summary>
        private bool bNonInstalledChartNoDefaultSortOrder;
        /// <summary>
        /// True while the non-installed grid is sorted ascending by CD; it is cleared whenever
        /// another column is sorted.
        /// </summary>
        private bool bChartCDDefaultSortOrder;

        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();

        public InstallRasterDataUserControl()
        {
            InitializeComponent();

            RasterData = InstallRasterData.Fetch();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Data is loaded only at run time, so the designer does not touch RasterData or open
            // WorkingDialog.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                LoadGrids();
            }
        }

        private void LoadGrids()
        {
            // Set before Initialise so that the installed list is rebuilt along with the
            // non-installed one.
            RasterData.BuildInstalledList = true;

            WorkingDialog.RunBackgroundAction(() => 
            { 
                RasterData.Initialise(); 
            }, "Loading Raster Data");

            // Both lists are sorted in place after Initialise fills them, and each ascending flag
            // is set to match, so the first header click gives descending order.
            ChartDetail.CompareChartNumbers comparer = new ChartDetail.CompareChartNumbers();
            RasterData.InstalledList.ListofChartDetails.Sort(comparer);

            bInstalledChartNoDefaultSortOrder = true;
            // Clearing ItemsSource before setting it again makes the grid re-read the list, even
            // though it is the same List object reordered in place.
            gridInstalled.ItemsSource = null;
            gridInstalled.ItemsSource = RasterData.InstalledList.ListofChartDetails;

            ChartDetail.CompareChartNumbers comparer1 = new ChartDetail.CompareChartNumbers();
            RasterData.NonInstalledList.ListofChartDetails.Sort(comparer1);

            bNonInstalledChartNoDefaultSortOrder = true;
            gridNonInstalled.ItemsSource = null;
            gridNonInstalled.ItemsSource = RasterData.NonInstalledList.ListofChartDetails;
        }

        private void RemoveAll_Click(object sender, RoutedEventArgs e)
        {
            RemoveCharts(true);
            // The cache lists are saved whether or not the user confirmed the removal.
            CxData.FetchSingleton().SaveCacheLists();
            LoadGrids();
        }

        /// <summary>
        /// Looks up the installed entry with this exact chart number; List.Find returns null when
        /// there is none.
        /// </summary>
        private ArcsDisplayDataEntry GetEntryForChart(string sChartNo)
        {
            InstalledChartData installedData = InstalledChartData.Fetch();

            ArcsDisplayDataEntry entryToRemove = installedData.FullInstalledList.Find(x => x.Chart == sChartNo);
            return entryToRemove;
        }

        private AdmFile GetAdmFileForChart(ArcsDisplayDataEntry oEntry)
        {
            // The Arcs path and the entry's AdmPath are joined by plain concatenation, with no
            // separator added between them.
            AdmFile admFile = new AdmFile(_regHelper.GetArcsPath() + oEntry.AdmPath);
            return admFile;
        }

        private void ChartlistCreate_Click(object sender, RoutedEventArgs e)
        {
                // An empty CD name and isAllSelected true pass every chart to the disk install.
                InstallChartsFromDISK("", true);
                CxData.FetchSingleton().SaveCacheLists();
        }

        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            RemoveCharts(false);
            CxData.FetchSingleton().SaveCacheLists();
            LoadGrids();
        }

        private void RemoveCharts(bool isAllSelected)
        {
            // With isAllSelected true every installed chart is counted; otherwise only rows with
            // IsSelected set.
            int nCharts = RasterData.InstalledList.ListofChartDetails.Count(x => (x.IsSelected || isAllSelected));

            //1 chart(s) selected.
            string sMessage = string.Format("{0} chart{1} selected.\nDo you wish to continue?", nCharts, nCharts == 1 ? "" : "s");
            // For 1 chart the text reads "1 chart selected."; for 3 it reads "3 charts selected.".
            // Nothing is removed unless the user answers Yes.
            MessageBoxResult result = MessageBox.Show(sMessage, ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                WorkingDialog.RunBackgroundAction(() =>
                {
                    // The three hardware-key values are unboxed from
                    // Application.Current.Properties, so each key must hold a bool; a missing key
                    // makes the cast throw.
                    RasterData.RemoveSelectedCharts(isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                }, "Removing Charts");

                // Reloads after removal so that removed charts move from the installed grid to the
                // non-installed grid.
                LoadGrids();
            }
        }

        /// <summary>
        /// Asks and removes exactly as RemoveCharts does, using the same count, message and
        /// RemoveSelectedCharts call.
        /// </summary>
        private void update_chart_list(bool isAllSelected)
        {
            int nCharts = RasterData.InstalledList.ListofChartDetails.Count(x => (x.IsSelected || isAllSelected));

            //1 chart(s) selected.
            string sMessage = string.Format("{0} chart{1} selected.\nDo you wish to continue?", nCharts, nCharts == 1 ? "" : "s");
            MessageBoxResult result = MessageBox.Show(sMessage, ArcsForGisResource.ProductSuiteName, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                WorkingDialog.RunBackgroundAction(() =>
                {
                    RasterData.RemoveSelectedCharts(isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                }, "Removing Charts");

                LoadGrids();
            }
        }

        private void AddAll_Click(object sender, RoutedEventArgs e)
        { 
            InstallCharts(true);
            CxData.FetchSingleton().SaveCacheLists();
            LoadGrids();
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            InstallCharts(false);
            CxData.FetchSingleton().SaveCacheLists();
            LoadGrids();
        }
        
        private void InstallCharts(bool isAllSelected)
        {
            // The listener gathers the messages raised during installation, so the errors can be
            // counted once every CD has been handled.
            using(MessageListener listener = MessageListener.CreateAndRegister(null, null, false))
            {
                // The keys are the CD names that hold the charts to add; only the keys are used
                // below.
                Dictionary<string, int> cdsRequired = RasterData.GetCdsRequiredForAddingCharts(isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);

                foreach (KeyValuePair<string, int> pair in cdsRequired)
                {
                    // The loop stops at the first CD whose install returns false; the remaining
                    // CDs are not asked for.
                    if (!InstallChartsFromCd(pair.Key, isAllSelected))
                    {
                        break;
                    }
                }

                // Only Error messages count; a single error gives "An error occured...", more than
                // one gives "Errors occured...".
                int errorCount = listener.MessageList.Where(x=>x.MessageType == MessageType.Error).Count();
                if (errorCount > 0)
                {
                    StringBuilder messageBuilder = new StringBuilder();

                    messageBuilder.Append(errorCount == 1 ? "An error" : "Errors");
                    messageBuilder.Append(" occured whilst attempting to install charts.");
                    messageBuilder.Append(Environment.NewLine);
                    messageBuilder.Append("Please see message log for detailed explanation.");

                    MessageBox.Show(messageBuilder.ToString(), ArcsForGisResource.ProductSuiteName, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                LoadGrids();
            }
        }

        /// <summary>
        /// Keeps the low 32 bits of x and reverses their byte order, for example 0x11223344 becomes
        /// 0x44332211; any higher bits are masked away.
        /// </summary>
        private static uint SwapEndianness(ulong x)
        {
            return (uint)(((x & 0x000000ff) << 24) +
                           ((x & 0x0000ff00) << 8) +
                           ((x & 0x00ff0000) >> 8) +
                           ((x & 0xff000000) >> 24));
        }

        static CxData _cxData = null;
        /// <summary>
        /// Runs the install against the disk without first asking for a path; for the failure
        /// statuses listed below it falls back to InstallChartsFromCd, which does ask for one.
        /// </summary>
        private bool InstallChartsFromDISK(string cd, bool isAllSelected)
        {
            // The cache.lst file under the Arcs path is deleted before the install; File.Delete
            // does nothing when the file is absent.
            string filename = _regHelper.GetArcsPath()+"cache.lst";
            File.Delete(filename);

            bool result = true;

            _cxData = null;

            // The shared CxData is fetched for the raster chart set before the background install
            // runs.
            _cxData = CxData.FetchSingleton(CxData.TypeofChartSet.ArcsRasterCharts);

            // Stays Unknown if the background action never assigns it, and Unknown matches no case
            // below, so the result stays true.
            ChartInstallStatusType installStatus = ChartInstallStatusType.Unknown;

            WorkingDialog.RunBackgroundAction(() =>
            {
                installStatus = RasterData.InstallChartsForDisk(cd, isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
            }, string.Format("Removing outdated charts {0}",cd));

            // Only the four failure statuses grouped together lead to a CD install; every other
            // status returns the current result unchanged.
            switch (installStatus)
            {
                case ChartInstallStatusType.UserCancel:
                    break;
                case ChartInstallStatusType.StopInstallProcess:
                case ChartInstallStatusType.DeleteFailedContinueToInstall:
                case ChartInstallStatusType.AddFailedCreationContinueToInstall:
                case ChartInstallStatusType.AdmFileCouldNotBeCopied:
                    //remove failed or creation failed
                    result = InstallChartsFromCd(cd, isAllSelected);
                    break;
                case ChartInstallStatusType.IncorrectPath:
                    break;
                case ChartInstallStatusType.CdIssue:
                case ChartInstallStatusType.Success:
                    break;
                case ChartInstallStatusType.PaperIssue:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns true when the user cancels the path dialog. For each retry status it calls
        /// itself, which shows the dialog again, so the user keeps being asked until another status
        /// comes back or they cancel.
        /// </summary>
        private bool InstallChartsFromCd(string cd, bool isAllSelected)
        {
            bool result = true;

            // request path
            FetchCdPathDialog dialog = new FetchCdPathDialog(string.Format("Please enter path to {0} CD", cd));
            bool? dialogResult = dialog.ShowDialog();
            
            // ShowDialog returns a nullable bool; only an explicit true, meaning OK, starts the
            // install.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                ChartInstallStatusType installStatus = ChartInstallStatusType.Unknown;
                WorkingDialog.RunBackgroundAction(() =>
                {
                    // The CD name, not the entered path, is passed on; the path is read from the
                    // dialog only by whatever code inside RasterData looks for it.
                    installStatus = RasterData.InstallChartsForCd(cd, isAllSelected, (bool)Application.Current.Properties["UseHardwareKey"], (bool)Application.Current.Properties["nEWHardwarekeyFound"], (bool)Application.Current.Properties["oLDHardwareKeyFound"]);
                }, string.Format("Installing Charts from {0}",cd));

                switch (installStatus)
                {
                    case ChartInstallStatusType.UserCancel:
                        break;
                    case ChartInstallStatusType.StopInstallProcess:
                    case ChartInstallStatusType.DeleteFailedContinueToInstall:
                    case ChartInstallStatusType.AddFailedCreationContinueToInstall:
                    case ChartInstallStatusType.AdmFileCouldNotBeCopied:
                        //remove failed or creation failed
                        result = InstallChartsFromCd(cd, isAllSelected);
                        break;
                    case ChartInstallStatusType.IncorrectPath:
                        break;
                    case ChartInstallStatusType.CdIssue:
                    case ChartInstallStatusType.Success:
                        break;
                    case ChartInstallStatusType.PaperIssue:
                        break;
                }

            }

            return result;
        }

        private void SelectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            // The second argument selects (true) or deselects (false) the rows of the given grid
            // through ContextMenuHelper.
            ContextMenuHelper.ChartDetailRowSelector(gridInstalled, true);
        }

        private void DeselectInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(gridInstalled, false);
        }

        private void SelectNonInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(gridNonInstalled, true);
        }

        private void DeselectNonInstalledRows_Click(object sender, RoutedEventArgs e)
        {
            ContextMenuHelper.ChartDetailRowSelector(gridNonInstalled, false);
        }

        private void gridInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Only the chart-number column, at display index 0, is sorted here; Handled stops the
            // grid's own sort so the underlying list order stays the one shown.
            if (e.Column.DisplayIndex == 0)
            {
                e.Handled = true;

                // Toggles: ascending now gives descending with RevCompareChartNumbers, otherwise
                // ascending with CompareChartNumbers, and the flag records the new order.
                if (bInstalledChartNoDefaultSortOrder)
                {
                    ChartDetail.RevCompareChartNumbers comparer = new ChartDetail.RevCompareChartNumbers();
                    RasterData.InstalledList.ListofChartDetails.Sort(comparer);
                    bInstalledChartNoDefaultSortOrder = false;
                }
                else
                {
                    ChartDetail.CompareChartNumbers comparer1 = new ChartDetail.CompareChartNumbers();
                    RasterData.InstalledList.ListofChartDetails.Sort(comparer1);
                    bInstalledChartNoDefaultSortOrder = true;
                }
                gridInstalled.ItemsSource = null;
                gridInstalled.ItemsSource = RasterData.InstalledList.ListofChartDetails;

                // The header arrow is set from the flag so it matches the order just applied.
                ListSortDirection SortDirection = bInstalledChartNoDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending;

                e.Column.SortDirection = SortDirection;
            }
            else
            {
                // Other columns use the grid's default sort; clearing the flag makes the next
                // chart-number click sort ascending.
                bInstalledChartNoDefaultSortOrder = false;
            }
        }

        private void gridNonInstalled_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.DisplayIndex == 0)
            {
                // Sorting by chart number discards the CD order, so the next CD click starts
                // ascending.
                bChartCDDefaultSortOrder = false;
                e.Handled = true;

                if (bNonInstalledChartNoDefaultSortOrder)
                {
                    ChartDetail.RevCompareChartNumbers comparer = new ChartDetail.RevCompareChartNumbers();
                    RasterData.NonInstalledList.ListofChartDetails.Sort(comparer);
                    bNonInstalledChartNoDefaultSortOrder = false;
                }
                else
                {
                    ChartDetail.CompareChartNumbers comparer1 = new ChartDetail.CompareChartNumbers();
                    RasterData.NonInstalledList.ListofChartDetails.Sort(comparer1);
                    bNonInstalledChartNoDefaultSortOrder = true;
                }
                gridNonInstalled.ItemsSource = null;
                gridNonInstalled.ItemsSource = RasterData.NonInstalledList.ListofChartDetails;

                ListSortDirection SortDirection = bNonInstalledChartNoDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending;

                e.Column.SortDirection = SortDirection;
            }
            else if (e.Column.DisplayIndex == 1)
            {
                e.Handled = true;
                bNonInstalledChartNoDefaultSortOrder = false;

                if (bChartCDDefaultSortOrder)
                {
                    ChartDetail.RevCompareChartCD comparer = new ChartDetail.RevCompareChartCD();
                    RasterData.NonInstalledList.ListofChartDetails.Sort(comparer);
                    bChartCDDefaultSortOrder = false;
                }
                else
                {
                    ChartDetail.CompareChartCD comparer1 = new ChartDetail.CompareChartCD();
                    RasterData.NonInstalledList.ListofChartDetails.Sort(comparer1);
                    bChartCDDefaultSortOrder = true;
                }
                gridNonInstalled.ItemsSource = null;
                gridNonInstalled.ItemsSource = RasterData.NonInstalledList.ListofChartDetails;

                ListSortDirection SortDirection = bChartCDDefaultSortOrder ? ListSortDirection.Ascending : ListSortDirection.Descending;

                e.Column.SortDirection = SortDirection;
            }
            else
            {
                // Any other column resets both flags, so the next click on chart number or on CD
                // sorts ascending.
                bNonInstalledChartNoDefaultSortOrder = false;
                bChartCDDefaultSortOrder = false;
            }
        }
    }
}
