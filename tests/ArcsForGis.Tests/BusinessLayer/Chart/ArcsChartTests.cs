/*
 * Decodes the installed two-panel chart through ArcsChart.Create, one panel at a time. Each call
 * replaces the process-wide raster in ArcsDataInfo with that panel's size and pixels. The decoded
 * raster object is also stored in Zennoren.Total under the panel's .adm name.
 */
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Tests.ArcsCS;
using ArcsForGis.Tests.TestData;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    public class ArcsChartTests
    {
        /// <summary>
        /// The Lite Viewer's path: ArcsChart decodes into the process-wide raster, kept under the panel's .adm name.
        /// </summary>
        [Fact]
        public void EachPanelIsDecodedAfreshIntoTheSharedRaster()
        {
            TestChart testChart = ArcsDisplayChartTests.TwoPanelChart();
            string basePath = ArcsDisplayChartTests.Install(testChart) + testChart.ChartNo;
            ArcsChart chart = ArcsChart.Fetch();

            Assert.True(chart.Create(basePath, 0, -1, true, null, false, true, false, false));
            Assert.Equal(new[] { 256, 256 }, new[] { ArcsDataInfo.Raster.Width, ArcsDataInfo.Raster.Height });

            Assert.True(chart.Create(basePath, 1, -1, true, null, false, true, false, false));
            ChrInfo raster = ArcsDataInfo.Raster;
            Assert.Equal(new[] { 192, 128 }, new[] { raster.Width, raster.Height });
            // Row 127 of the 192-wide inset raster is chart row 255, starting at column 64.
            Assert.Equal(Enumerable.Range(64, 192).Select(x => ArcsDisplayChartTests.Pixel(x, 255)), raster.RasterMem.Skip(127 * 192));
            Assert.Same(raster, Zennoren.Total[basePath + "-1"]);
        }
    }
}
