/*
 * Covers the chart lists the maintenance side keeps: the CxData cache list saved to disk and read
 * back, the chart-number order used by ChartDetail's comparer, the installed-chart lists built
 * from catalogue and cache, and the licence list read from the catalogue. Each test starts from a
 * fresh ARCS folder. The lists it checks are read through new or singleton CxData instances.
 */
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Tests.TestData;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    public class ChartListTests
    {
        [Fact]
        public void SavedCacheListsAreReadBackByANewCxData()
        {
            TestChart.NewArcsFolder();
            // A new ARCS folder holds no saved cache list, so a fresh CxData starts empty.
            Assert.Empty(new CxData().FullChartList.ArcsDisplayDataEntryList);

            CxData cxData = CxData.FetchSingleton();
            foreach (string chart in new[] { "1234-0", "1234-1-2" })
            {
                ArcsDisplayDataEntry entry = ArcsDisplayDataEntry.Fetch();
                entry.Chart = chart;
                entry.AdmPath = @"ARCS\012\1234\" + chart + ".adm";
                entry.Title = "Panel " + chart;
                entry.Scale = "1:25000";
                // The bounds include negative latitude and longitude values and fractions, so the
                // round trip covers sign and decimal handling.
                entry.Bounds.Add(NormalisedGeoPosition.Fetch(50.5, -1.25));
                entry.Bounds.Add(NormalisedGeoPosition.Fetch(-33.75, 151.5));
                cxData.FullChartList.ArcsDisplayDataEntryList.Add(entry);
            }
            cxData.SaveCacheLists();

            // A separate CxData, not the singleton, so the entries can only come from the saved
            // file.
            List<ArcsDisplayDataEntry> read = new CxData().FullChartList.ArcsDisplayDataEntryList;
            Assert.Equal(new[] { "1234-0", "1234-1-2" }, read.Select(x => x.Chart));
            Assert.Equal(@"ARCS\012\1234\1234-1-2.adm", read[1].AdmPath);
            Assert.Equal("Panel 1234-1-2", read[1].Title);
            Assert.Equal("1:25000", read[1].Scale);
            // Bounds are flattened to lat, lon pairs and keep their order.
            Assert.Equal(new[] { 50.5, -1.25, -33.75, 151.5 }, read[1].Bounds.SelectMany(x => new[] { x.Lat, x.Lon }));
        }

        /// <summary>The Maintenance screens' chart grids sort on the whole number before a chart number's letter.</summary>
        [Fact]
        public void ChartNumbersSortOnTheNumberBeforeTheirLetter()
        {
            List<ChartDetail> charts = new[] { "1234A", "200", "5", "1A" }.Select(x => new ChartDetail { ChartNo = x }).ToList();

            // A plain ordinal sort would give 1234A, 1A, 200, 5, since '2' sorts before 'A'.
            // Comparing 1234, 200, 5 and 1 as numbers gives the order below.
            charts.Sort(new ChartDetail.CompareChartNumbers());

            Assert.Equal(new[] { "1A", "5", "200", "1234A" }, charts.Select(x => x.ChartNo));
        }

        [Fact]
        public void TheRasterChartSetGivesTheSharedCxData()
        {
            TestChart.NewArcsFolder();
            CxData cxData = CxData.FetchSingleton(CxData.TypeofChartSet.ArcsRasterCharts);
            Assert.NotNull(cxData);
            // Both calls give the same instance.
            Assert.Same(cxData, CxData.FetchSingleton());
        }

        [Fact]
        public void InstalledChartsAreListedWithTheirCatalogueEntriesAndTheCacheList()
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart first = new TestChart();
            TestChart second = new TestChart { ChartNo = "5678", Title = "Second", Scale = 50000 };
            // The catalogue also lists 9999, which is never installed, so it must not appear among
            // the installed charts.
            TestChart.WriteCd(arcs, "CD01", first.IssueDate, first, second, new TestChart { ChartNo = "9999" });
            foreach (TestChart chart in new[] { first, second })
            {
                chart.Install(arcs);
                // Building writes each chart's .adm files and cache entries. The cache list is
                // then saved for Initialise to read.
                FileBuilder.Fetch().BuildChartFiles(chart.ChartNo, false, false, false);
            }
            CxData.FetchSingleton().SaveCacheLists();

            InstalledChartData installed = InstalledChartData.Fetch();
            installed.Initialise();
            // Scale 50000 is shown as 1:50000, and the default chart's scale as 1:25000.
            Assert.Equal(new[] { "1234 Test Chart 1:25000", "5678 Second 1:50000" },
                         installed.InstalledList.Select(x => x.ChartNo + " " + x.Title + " " + x.Scale));
            // The full list holds cache entries by panel name, one panel per chart here.
            Assert.Equal(new[] { "1234-0", "5678-0" }, installed.FullInstalledList.Select(x => x.Chart));
        }

        [Fact]
        public void TheChartLicenceListIsReadFromTheCatalogue()
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart.WriteCd(arcs, "CD01", new TestChart().IssueDate, new TestChart { ChartNo = "5678", Title = "Zulu" }, new TestChart());

            ChartLicenseData licences = ChartLicenseData.Fetch();
            Assert.True(licences.Initialise());
            // The catalogue lists 5678 first, yet the licence list gives 1234 first.
            Assert.Equal(new[] { "1234", "5678" }, licences.PacketInfoList.Select(x => x.ChartNumber));
            ChartLicenseDataInfo info = licences.PacketInfoList[0];
            // Fields come back as display strings, including an issue date with a month
            // abbreviation and a text in place of a correction date.
            Assert.Equal(new[] { "Test Chart", "GB", "15/Jan/2020", "No Corrections for this chart", "42 of 2020", "0", "CD01", "25000", "Metres" },
                         new[] { info.MainTitle, info.Country, info.IssueDate, info.LastCorrectionDate, info.LatestNMonCurrentChart, info.NumPlans, info.ChartCdNum, info.Scale, info.Depth });
        }
    }
}
