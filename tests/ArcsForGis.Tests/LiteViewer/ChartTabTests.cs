using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Tests.ArcsCS;
using System.Collections.Generic;
using Xunit;

namespace ArcsForGis.Tests.LiteViewer
{
    /// <summary>
    /// A chart tab (ImageControl) reads the chosen entry's .adm file, finds the chart's files through CatalogHelper
    /// and decodes the panel with ArcsChart, passing the key probes' answers; ChartImage then draws ArcsDataInfo.Raster.
    /// </summary>
    public class ChartTabTests
    {
        [Fact]
        public void EachListedPanelOfAnUnencryptedChartIsDecodedWithNoKey()
        {
            ArcsDisplayChartTests.Install(ArcsDisplayChartTests.TwoPanelChart());
            string arcs = RegistryHelper.FetchSingleton().GetArcsPath();

            List<int[]> sizes = new List<int[]>();
            foreach (ArcsDisplayDataEntry entry in new InstalledChartData().FullInstalledList)
            {
                AdmFile admFile = new AdmFile(arcs + entry.AdmPath);
                Assert.True(admFile.Read());
                bool newKey = ArcsForGisLicense.CheckConnectedByForce(true);
                bool oldKey = ArcsForGisLicense_old.CheckConnectedByForce(true);
                string basePath = CatalogHelper.GetDirectoryName(arcs, admFile.BaseChartNumber) + admFile.BaseChartNumber;
                Assert.True(ArcsChart.Fetch().Create(basePath, admFile.PanelNo, admFile.SubPanelNo, true, null, false, true, newKey, oldKey));
                sizes.Add(new[] { ArcsDataInfo.Raster.Width, ArcsDataInfo.Raster.Height });
            }
            Assert.Equal(new[] { new[] { 256, 256 }, new[] { 192, 128 } }, sizes);
        }
    }
}
