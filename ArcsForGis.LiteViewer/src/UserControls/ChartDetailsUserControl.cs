/*
 * Shows the details of one chart. On load, outside the designer, it reads the chart's AdmFile from
 * the stored base path and binds the layout to it. It then fills the datum note and the labels
 * that depend on the projection.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Licensing;


namespace ArcsForGis.LiteViewer.UserControls
{
    /// <summary>
    /// Interaction logic for ChartDetailsUserControl.xaml
    /// </summary>
    public partial class ChartDetailsUserControl : UserControl
    {
        public ChartLicenseData ChartData { get; private set; }
        public AdmFile admFile;
        /// <summary>
        /// When this is null at load, the chart comes from App.Current.Properties["SelectedChart"]
        /// instead, so set it before the control loads.
        /// </summary>
        public ArcsDisplayDataEntry oEntryToDisplay;
        public ChartDetailsUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Skipped in design mode, so the designer does not read the registry or chart files.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ArcsForGis.BusinessLayer.RegistryHelper regHelpObj = ArcsForGis.BusinessLayer.RegistryHelper.FetchSingleton();
                String s = "";
                // The path is plain concatenation, so either the base path must end with a
                // separator or AdmPath must start with one.
                if (oEntryToDisplay == null)
                    s = regHelpObj.GetArcsPath() +((ArcsDisplayDataEntry)App.Current.Properties["SelectedChart"]).AdmPath;
                else
                    s = regHelpObj.GetArcsPath() + oEntryToDisplay.AdmPath;
                admFile = new AdmFile(s);
                // If Read returns false, the control stays unbound and the labels keep whatever
                // content they had.
                if (admFile.Read())
                {
                    layoutRoot.DataContext = admFile;
                    if (!admFile.WGS84)
                        lblWGS84Message.Content = "(The datum cannot be approximated to WGS 1984)";

                    // For Mercator, the second parameter is captioned as latitude of true scale,
                    // the scale factor is blanked and ProjParam1 is shown as a latitude; any other
                    // projection shows ProjParam2 as a longitude.
                    if (admFile.ProjectionName == "Mercator")
                    {
                        lblProjectParam2.Content = "Latitude of true scale : ";
                        lblScaleFactorCaption.Content ="";
                        lblScaleFactor.Content ="";
                        ArcsForGis.BusinessLayer.Chart.ArcTypes.Latitude objLatitude = ArcsForGis.BusinessLayer.Chart.ArcTypes.Latitude.Fetch(admFile.ProjParam1);
                        lblLatOrLong.Content = objLatitude?.DisplayString;
                    }
                    else
                    {
                        ArcsForGis.BusinessLayer.Chart.ArcTypes.Longitude objLongitude = ArcsForGis.BusinessLayer.Chart.ArcTypes.Longitude.Fetch(admFile.ProjParam2);
                        lblLatOrLong.Content = objLongitude?.DisplayString;
                    }
                }
            }
            
        }
    }
}
