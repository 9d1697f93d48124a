/*
 * Displays a chart as an image. The constructor reads the chart's AdmFile, runs both license
 * checks, builds an ArcsChart and renders it through ChartImage into mapImage. The zoom methods
 * then re-render from that same ChartImage, either at native size or scaled to the scroller
 * viewport, or they toggle the image's visibility.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;

namespace ArcsForGis.LiteViewer.UserControls
{
    /// <summary>
    /// Interaction logic for ImageControl.xaml
    /// </summary>
    public partial class ImageControl : UserControl
    {
        public ArcsDisplayDataEntry Chart;
        /// <summary>
        /// Holds the last rendered bitmap, and FitToWindow reads its size to work out the scale, so
        /// every render replaces it.
        /// </summary>
        BitmapImage map = new BitmapImage();
        
        private ArcsChart chart;
        private ChartImage oChartImage;
        RegistryHelper _regHelper = RegistryHelper.FetchSingleton();

        public ImageControl(ArcsDisplayDataEntry ChartIn)
        {
            try
            {
                InitializeComponent();
                Chart = ChartIn;
                AdmFile admFile = new AdmFile(_regHelper.GetArcsPath()+Chart.AdmPath);
                if (admFile.Read())
                {
                    // Both checks run with force set to true, and both results go to chart.Create.
                    bool validCredentials = ArcsForGisLicense.CheckConnectedByForce(true);
                    bool validCredentialsSentinel = ArcsForGisLicense_old.CheckConnectedByForce(true);
                    string strFilePath = CatalogHelper.GetDirectoryName(_regHelper.GetArcsPath(), admFile.BaseChartNumber);
                    chart = ArcsChart.Fetch();
                    // Any exception, including the one thrown when Create returns false, ends in a
                    // message box and leaves oChartImage null, so OneToOne and FitToWindow then
                    // return at once.
                    if (!chart.Create(strFilePath + admFile.BaseChartNumber, admFile.PanelNo, admFile.SubPanelNo, true, null, false, true, validCredentials, validCredentialsSentinel))
                        throw new InvalidOperationException("Chart " + Chart.Chart + " cannot be displayed.");
                    oChartImage = new ChartImage(chart);
                    map = oChartImage.CreateMap();
                    mapImage.Source = map;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        public void ZoomIn()
        {
            mapImage.Visibility = System.Windows.Visibility.Visible;
        }

        public void ZoomOut()
        {
            mapImage.Visibility = System.Windows.Visibility.Hidden;
        }

        public void OneToOne()
        {
            if (oChartImage == null) return;
            map = oChartImage.CreateMap();
            mapImage.Source = map;
            
        }

        public void FitToWindow()
        {
            if (oChartImage == null) return;
            // The smaller ratio keeps the whole map visible: a 2000x1000 map in an 800x600
            // viewport gives ratios 0.4 and 0.6, so it uses 0.4 and renders 800x400.
            double ImageZoomByWidth = ImageScroller.ViewportWidth / map.Width;
            double ImageZoomByHeight = ImageScroller.ViewportHeight / map.Height;

            double FinalZoom = ImageZoomByWidth < ImageZoomByHeight ? ImageZoomByWidth : ImageZoomByHeight; 
            // Convert.ToInt32 rounds to the nearest integer, and a value ending in .5 goes to the
            // even neighbour.
            int heightMap = Convert.ToInt32(map.Height * FinalZoom);
            int widthMap = Convert.ToInt32(map.Width * FinalZoom);
            map = oChartImage.CreateMap(widthMap, heightMap);
            mapImage.Source = map;
            
        }

        public void ShowAll()
        {
        }
    }
}
