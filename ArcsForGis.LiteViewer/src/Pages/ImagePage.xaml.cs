/*
 * Shows each chart in the shared Application.Current.Properties["SelectedCharts"] list as a
 * closable tab holding an ImageControl. It also keeps Properties["SelectedChart"] pointing at the
 * chart in the active tab. The constructor builds one tab per entry, in list order, and the
 * selection handler updates the property whenever the active tab changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using ArcsForGis.LiteViewer.UserControls;
using ArcsForGis.BusinessLayer.Cache;

namespace ArcsForGis.LiteViewer.Pages
{
    public partial class ImagePage : Page
    {
        #region Page Members
        /// <summary>
        /// Tab count after the most recent add; it is static, so every instance shares it.
        /// </summary>
        public static int Count = 0;
        #endregion

        #region Constructor
        public ImagePage()
        {
            InitializeComponent();

            List<ArcsDisplayDataEntry> SelectedCharts =
                (List<ArcsDisplayDataEntry>)Application.Current.Properties["SelectedCharts"];

            foreach (ArcsDisplayDataEntry chart in SelectedCharts)
            {
                CreateNewChartTab(chart);
            }

            // The last listed chart becomes the selected chart. The list must not be empty, since
            // an empty list makes this index -1 and throws.
            Application.Current.Properties["SelectedChart"] = SelectedCharts[SelectedCharts.Count - 1];
        }

        #endregion

        #region Helper Methods
        private void CreateNewChartTab(ArcsDisplayDataEntry oChartIn)
        {
            CustomControls.CloseableTabItem oTab = new CustomControls.CloseableTabItem();
            oTab.Title = oChartIn.Chart + " - " + oChartIn.Title;
            ImageControl oImage = new ImageControl(oChartIn);
            oTab.Content = oImage;
            oTab.oChart = oChartIn;

            tabImages.Items.Add(oTab);

            Count = tabImages.Items.Count;

            oTab.Focus();
        }
        #endregion

        #region Event Handlers
        private void tabImages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabImages.SelectedItem != null)
            {
                ImageControl oImage = (ImageControl)((CustomControls.CloseableTabItem)tabImages.SelectedItem).Content;

                Application.Current.Properties["SelectedChart"] = oImage.Chart;
            }
            else
            {
                // With no tab selected, the shared selection is cleared.
                Application.Current.Properties["SelectedChart"] = null;
            }
        }
        #endregion
    }
}
