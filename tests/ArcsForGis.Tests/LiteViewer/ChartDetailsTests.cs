using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Tests.TestData;
using Xunit;

namespace ArcsForGis.Tests.LiteViewer
{
    /// <summary>
    /// The Chart Details dialog (ChartDetailsUserControl) reads the .adm file at the ARCS folder joined to the chosen
    /// entry's AdmPath. A Mercator panel shows the latitude of true scale from ProjParam1, any other projection the
    /// longitude from ProjParam2; a panel not shifted to WGS84 shows a note.
    /// </summary>
    public class ChartDetailsTests
    {
        [Fact]
        public void TheDetailsOfEachListedPanelAreReadFromItsAdmFile()
        {
            string arcs = TestChart.NewArcsFolder();
            new TestChart
            {
                Panels =
                {
                    new TestPanel { Projection = "ME", ProjParam1 = "+5030000", Right = 256, Bottom = 128 },
                    new TestPanel { Projection = "TM", ProjParam2 = "-00130500", Wgs84 = false, Left = 128, Right = 256, Bottom = 128 }
                }
            }.Install(arcs);
            Assert.True(FileBuilder.Fetch().BuildChartFiles("1234", false, false, false));
            CxData.FetchSingleton().SaveCacheLists();
            ArcsDisplayDataEntryList entries = new InstalledChartData().FullInstalledList;

            AdmFile mercator = new AdmFile(RegistryHelper.FetchSingleton().GetArcsPath() + entries[0].AdmPath);
            Assert.True(mercator.Read());
            Assert.Equal("Mercator", mercator.ProjectionName);
            Assert.True(mercator.WGS84);
            Assert.Equal("50° 30'.000 N", Latitude.Fetch(mercator.ProjParam1).DisplayString);

            AdmFile other = new AdmFile(RegistryHelper.FetchSingleton().GetArcsPath() + entries[1].AdmPath);
            Assert.True(other.Read());
            Assert.Equal("Transverse Mercator", other.ProjectionName);
            Assert.False(other.WGS84);
            Assert.Equal("001° 30'.500 W", Longitude.Fetch(other.ProjParam2).DisplayString);
        }
    }
}
