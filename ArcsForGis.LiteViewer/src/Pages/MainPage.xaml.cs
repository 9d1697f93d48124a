/*
 * Hosts the viewer's menu, toolbar and status bar around a sub-frame that starts on a SplashPage
 * and switches to an ImagePage after the first successful open. Opening reads the chart list from
 * Application.Current.Properties["SelectedCharts"]. The first time, the new ImagePage builds the
 * tabs itself; later opens add tabs to the existing ImagePage, selecting an existing tab rather
 * than duplicating a chart. Zoom buttons act on whichever tab GetCurrentMap finds selected, and
 * Ctrl+O opens charts once both hardware key flags are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.Common.Resources;
using ArcsForGis.LiteViewer.Dialogs;
using ArcsForGis.ControlLibrary;
using ArcsForGis.LiteViewer.UserControls;

namespace ArcsForGis.LiteViewer.Pages
{
    public partial class MainPage : Page
    {
        Window _owner = null;
        /// <summary>
        /// Set by GetCurrentMap to the selected tab's ImageControl; it is only meaningful right
        /// after that call returns true.
        /// </summary>
        private ImageControl CurrentMap;

        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();
        /// <summary>
        /// Replaced by the shared list on each open into an existing ImagePage; the first open does
        /// not touch it.
        /// </summary>
        private List<ArcsDisplayDataEntry> SelectedCharts = new List<ArcsDisplayDataEntry>();

        #region Constructor
        public MainPage(Window owner)
        {
            InitializeComponent();
            _owner = owner;

            //Initialize the sub frame with a SplashPage
            subFrame.Navigate(new SplashPage());
        }
        /// <summary>
        /// Status bar hints chosen by the x:Name of the hovered menu item; any name not listed
        /// falls back to the application title.
        /// </summary>
        private void MenuItemMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string name = (sender as MenuItem).Name;

            if (name == "mnuOpen")
                statusBarTextBlock.Text = "Open an existing document";
            else if (name == "mnuARCSDirectory")
                statusBarTextBlock.Text = "Specify the directory for your ARCS charts";
            else if (name == "mnuExit")
                statusBarTextBlock.Text = "Quit the application";
            else if (name == "mnuToolbar")
                statusBarTextBlock.Text = "Show or hide the toolbar";
            else if (name == "mnuStatusBar")
                statusBarTextBlock.Text = "Show or hide the status bar";
            else if (name == "mnuAbout")
                statusBarTextBlock.Text = "Display program information, version number and copyright";
            else
                statusBarTextBlock.Text = ArcsForGisResource.LiteViewerAppTitle;
        }

        /// <summary>
        /// Same scheme as the menu hints, keyed on toolbar button names.
        /// </summary>
        private void MenuButtonMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string name = (sender as Button).Name;

            if (name == "btnOpen")
                statusBarTextBlock.Text = "Open an existing document";
            else if (name == "btnDetails")
                statusBarTextBlock.Text = "Display details about the current chart";
            else if (name == "btnZoomIn")
                statusBarTextBlock.Text = "Zoom In";
            else if (name == "btnZoomOut")
                statusBarTextBlock.Text = "Zoom Out";
            else if (name == "btnOneToOne")
                statusBarTextBlock.Text = "View the chart at One to One - actual size";
            else if (name == "btnFitToWindow")
                statusBarTextBlock.Text = "Fit chart to window";
            else if (name == "btnShowAll")
                statusBarTextBlock.Text = "Show All";
            else if (name == "btnAbout")
                statusBarTextBlock.Text = "About";
            else
                statusBarTextBlock.Text = ArcsForGisResource.LiteViewerAppTitle;
        }

        /// <summary>
        /// Leaving restores the application title, the same text both hover handlers use as their
        /// fallback.
        /// </summary>
        private void MenuButtonMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            statusBarTextBlock.Text = ArcsForGisResource.LiteViewerAppTitle;
        }

        private void mnuPath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();

            // An empty stored path opens the browser at the default ARCS path instead.
            if (_regHelper.GetArcsPath().Length == 0)
                dialog.SelectedPath = ArcsForGisResource.DefaultArcsPath;
            else
                dialog.SelectedPath = _regHelper.GetArcsPath();

            // Only OK writes the registry; cancelling keeps the previously stored path.
            if (dialog.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                _regHelper.SetDirectoryProfileValue(ArcsForGisResource.ArcsRegValue, dialog.SelectedPath);
            }
        }
        #endregion

        #region Event Handlers
        private void OnExit(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void MainToolBar_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //Remove the Arrow for the overflow area 
            ToolBar toolBar = sender as ToolBar;
            // FindName looks up named parts of the applied control template; the null checks let
            // the method carry on if a template lacks a part.
            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            //This extra space causes the Grip to not appear as part of the toolbar
            var mainPanelBorder = toolBar.Template.FindName("MainPanelBorder", toolBar) as FrameworkElement;
            if (mainPanelBorder != null)
            {
                mainPanelBorder.Margin = new System.Windows.Thickness(0);
            }

            // Key presses are hooked on the whole host window, not just this page, so Ctrl+O
            // reaches HandleKeyPress wherever focus sits inside the window unless another element
            // handles the key first.
            Window parent = Window.GetWindow(this);
            parent.KeyDown += HandleKeyPress;
        }

        /// <summary>
        /// Public entry for starting an open; it passes null event args, which Open_Click never
        /// reads.
        /// </summary>
        public void OpenChart()
        {
            Open_Click(this, null);
        }

        // Open a File
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenChartDialog oDlg = new OpenChartDialog();
            // ShowDialog returns bool?; a false result, such as a cancel, leaves the frame and
            // tabs untouched.
            if ((bool)oDlg.ShowDialog())
            {
                Type pageType = subFrame.Content.GetType();
                // The page is identified by class name. From the splash page, navigating creates
                // an ImagePage whose constructor builds the tabs; later opens take the second
                // branch and add to the existing tabs.
                if ((pageType.Name == "SplashPage"))
                {
                    subFrame.Navigate(new ImagePage());
                }
                else if ((pageType.Name == "ImagePage"))
                {
                    SelectedCharts = (List<ArcsDisplayDataEntry>)Application.Current.Properties["SelectedCharts"];

                    foreach (ArcsDisplayDataEntry chart in SelectedCharts)
                    {
                        CreateNewChartTab(chart);
                    }

                    // As in ImagePage's constructor, the last listed chart becomes the selected
                    // chart, even when it already had a tab.
                    Application.Current.Properties["SelectedChart"] = SelectedCharts[SelectedCharts.Count - 1];
                }
            }
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            AboutDialog oDlg = new AboutDialog();
            oDlg.ShowDialog();
        }

        private void ChartDetails_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing on the splash page or when no tab is selected; otherwise it shows
            // details for the chart stored on the selected tab.
            Type pageType = subFrame.Content.GetType();
            if (pageType.Name == "ImagePage")
            {
                CustomControls.CloseableTabItem oTab = (CustomControls.CloseableTabItem)((ImagePage)subFrame.Content).tabImages.SelectedItem;
                if ((oTab != null))
                {
                    //Open details dialog

                    ChartDetailsDialog oDlg = new ChartDetailsDialog();
                    oDlg.chartDetailsUserControl1.oEntryToDisplay = oTab.oChart;
                    oDlg.ShowDialog();
                }
            }
        }
        #endregion

        #region Private Methods
        private void CreateNewChartTab(ArcsDisplayDataEntry oChartIn)
        {
            // Duplicates are matched on the Chart value. Example: with a tab for chart A open,
            // opening A and B selects the existing A tab and adds a new tab only for B.
            IEnumerable<CustomControls.CloseableTabItem> overlap = ((ImagePage)subFrame.Content).tabImages.Items.Cast<CustomControls.CloseableTabItem>().Where(t => t.oChart.Chart == oChartIn.Chart);

            if (overlap.Count() != 0)
                ((ImagePage)subFrame.Content).tabImages.SelectedItem = overlap.ElementAt(0);
            else
            {
                CustomControls.CloseableTabItem oTab = new CustomControls.CloseableTabItem();
                oTab.Title = oChartIn.Chart + " - " + oChartIn.Title;
                ImageControl oImage = new ImageControl(oChartIn);
                oTab.Content = oImage;

                oTab.oChart = oChartIn;

                ((ImagePage)subFrame.Content).tabImages.Items.Add(oTab);

                oTab.Focus();
            }
        }

        /// <summary>
        /// Returns false and leaves CurrentMap unchanged when the frame shows the splash page or no
        /// tab is selected; the zoom handlers then do nothing.
        /// </summary>
        private bool GetCurrentMap()
        {
            bool RetVal = false;
            Type pageType = subFrame.Content.GetType();
            if (pageType.Name == "ImagePage")
            {
                CustomControls.CloseableTabItem oTab = (CustomControls.CloseableTabItem)((ImagePage)subFrame.Content).tabImages.SelectedItem;
                if ((oTab != null))
                {
                    CurrentMap = (ImageControl)oTab.Content;
                    RetVal = true;
                }
            }

            return RetVal;
        }
        #endregion

        #region Zoom Out To Window Event Handlers
        /// <summary>
        /// Each zoom handler refreshes CurrentMap first, so it acts on the tab selected at the
        /// moment of the click.
        /// </summary>
        private void btnOneToOne_Click(object sender, RoutedEventArgs e)
        {
            if (GetCurrentMap())
            {
                CurrentMap.OneToOne();
            }
        }

        private void btnFitToWindow_Click(object sender, RoutedEventArgs e)
        {
            if (GetCurrentMap())
            {
                CurrentMap.FitToWindow();
            }
        }

        private void btnZoomIn_Click(object sender, RoutedEventArgs e)
        {
            if (GetCurrentMap())
            {
                CurrentMap.ZoomIn();
            }
        }

        private void btnZoomOut_Click(object sender, RoutedEventArgs e)
        {
            if (GetCurrentMap())
            {
                CurrentMap.ZoomOut();
            }
        }
        #endregion

        #region KeyDown Handler
        private void HandleKeyPress(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // PinAndLicensePage sets both flags together after a hardware key check. Here only
            // their presence matters, not whether they are true or false.
            object oLDKeyFound = Application.Current.Properties["oLDHardwareKeyFound"];
            object nEWKeyFound = Application.Current.Properties["nEWHardwarekeyFound"];

            //a hardware key check has been made
            if (oLDKeyFound != null && nEWKeyFound != null)
            {

                //File->Open
                if (System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control) && e.Key == System.Windows.Input.Key.O)
                {
                    Open_Click(this, null);
                }
            }
        }
        #endregion
    }

}
