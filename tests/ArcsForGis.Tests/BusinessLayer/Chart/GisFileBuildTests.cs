/*
 * Builds the GIS files for an installed two-panel chart and reads them back. It checks each
 * panel's .adm header, with world extents, size and WGS84 offsets. It also checks the cache
 * entries CxData gains, one per panel, whose bounds carry the WGS84 shift.
 */
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Tests.TestData;
using System.IO;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    public class GisFileBuildTests
    {
        /// <summary>
        /// BuildGisFiles.Build calls FileBuilder.BuildChartFiles for each listed chart only when a key flag and the
        /// WPF application's key property are set; this lists the charts as Initialise does and begins behind that check.
        /// </summary>
        [Fact]
        public void BuildingAnInstalledChartWritesAnAdmFileAndACacheEntryForEachPanel()
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart chart = new TestChart
            {
                Panels =
                {
                    new TestPanel { Title = "Main", Right = 256, Bottom = 128, NsShift = 0.6, EwShift = 1.2 },
                    new TestPanel { Title = "Inset", Projection = "LL", Left = 128, Right = 256, Bottom = 128, Wgs84 = false, NsShift = 0.6,
                                    Outline = new[] { (50.25, -1.25), (50.25, -1.0), (50.0, -1.0) } }
                }
            };
            string dir = chart.Install(arcs);

            BuildGisFiles gisFiles = BuildGisFiles.Fetch();
            gisFiles.Initialise();
            Assert.Equal(new[] { "1234" }, gisFiles.InstalledList.ListofChartDetails.Select(x => x.ChartNo));
            Assert.True(FileBuilder.Fetch().BuildChartFiles("1234", false, false, false));

            AdmFile main = new AdmFile(dir + "1234-0.adm");
            Assert.True(main.Read());
            Assert.Equal(new object[] { "1234-0", 0, -1, "Main", "1:25000", "TM", "Transverse Mercator", "1234", "Test Chart", "15 01 2020", "2020 42" },
                         new object[] { main.ChartNumber, main.PanelNo, main.SubPanelNo, main.Title, main.Scale, main.Projection, main.ProjectionName,
                                        main.BaseChartNumber, main.BaseChartTitle, main.IssueDate, main.LatestNM });
            // The bound string is a series of lat lon pairs with six decimals, each followed by a
            // comma, the last one included.
            Assert.Equal("50.500000 -1.500000,50.500000 -1.000000,50.000000 -1.000000,50.000000 -1.500000,", main.BoundString);
            // World extents are longitude left and right, latitude top and bottom: -1.5 to -1.0
            // and 50.5 to 50.0. The offsets are 1.2 / 60 = 0.02 and 0.6 / 60 = 0.01.
            Assert.Equal(new double[] { -1.5, 50.5, -1.0, 50.0, 256, 128, 0.02, 0.01 },
                         new double[] { main.WorldLeft, main.WorldTop, main.WorldRight, main.WorldBottom, main.Width, main.Height, main.WGS84OffsetX, main.WGS84OffsetY });

            AdmFile inset = new AdmFile(dir + "1234-1.adm");
            Assert.True(inset.Read());
            Assert.Equal(new object[] { 1, "Inset", "Latitude Longitude", false, 128 }, new object[] { inset.PanelNo, inset.Title, inset.ProjectionName, inset.WGS84, inset.Width });

            ArcsDisplayDataEntryList cache = CxData.FetchSingleton().FullChartList.ArcsDisplayDataEntryList;
            Assert.Equal(new[] { "1234-0", "1234-1" }, cache.Select(x => x.Chart));
            // Cache paths are relative to the ARCS folder.
            Assert.All(cache, x => Assert.True(File.Exists(arcs + x.AdmPath), x.AdmPath));
            Assert.Equal("1:25000", cache[0].Scale);
            // The panel's shifts to WGS84 (minutes) move the cache outline: north-south the latitude, east-west the longitude.
            Assert.Equal(50.5 - 0.01, cache[0].Bounds[0].Lat, 9);
            Assert.Equal(-1.5 - 0.02, cache[0].Bounds[0].Lon, 9);
            // The inset is not WGS84, and it keeps its outline latitude of 50.25 even though it
            // has a north-south shift of 0.6'.
            Assert.Equal(50.25, cache[1].Bounds[0].Lat, 9);
        }
    }
}
