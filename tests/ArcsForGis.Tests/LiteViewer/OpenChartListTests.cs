/*
 * Installs three charts into a fresh ARCS folder, builds their files and saves the cache lists,
 * then reads the Open dialog's list back through InstalledChartData and checks the order each
 * column comparer gives. Each panel is one entry, named by its chart number, a dash and its plan
 * index.
 */
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Tests.TestData;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.LiteViewer
{
    /// <summary>
    /// The Open dialog's list (OpenChartUserControl): the cache.lst entries through InstalledChartData.FullInstalledList,
    /// sorted with the comparers its chart number and scale column headers use.
    /// </summary>
    public class OpenChartListTests
    {
        [Fact]
        public void TheInstalledChartsAreListedByChartNumberAndByScaleEitherWay()
        {
            string arcs = TestChart.NewArcsFolder();
            // The default chart is 1234 at 1:25000 with one panel; chart 89 has two panels at
            // different scales, with plan 1 covering only the second tile (pixels 128 to 255).
            TestChart[] charts =
            {
                new TestChart(),
                new TestChart { ChartNo = "567", Scale = 100000 },
                new TestChart
                {
                    ChartNo = "89",
                    Panels = { new TestPanel { Scale = 50000, Right = 256, Bottom = 128 }, new TestPanel { Scale = 10000, Left = 128, Right = 256, Bottom = 128 } }
                }
            };
            TestChart.WriteCd(arcs, "CD01", charts[0].IssueDate, charts);
            foreach (TestChart chart in charts)
            {
                chart.Install(arcs);
                Assert.True(FileBuilder.Fetch().BuildChartFiles(chart.ChartNo, false, false, false));
            }
            // Initialise reads the cache.lst that this save writes.
            CxData.FetchSingleton().SaveCacheLists();

            InstalledChartData chartData = new InstalledChartData();
            chartData.Initialise();
            ArcsDisplayDataEntryList list = chartData.FullInstalledList;

            // The expected orders are numeric: compared as text, 1234 would sort before 567 and
            // 89, and 100000 before 25000.
            list.Sort(new ArcsDisplayDataEntry.CompareChartNumbers());
            Assert.Equal(new[] { "89-0", "89-1", "567-0", "1234-0" }, list.Select(x => x.Chart));
            list.Sort(new ArcsDisplayDataEntry.RevCompareChartNumbers());
            Assert.Equal(new[] { "1234-0", "567-0", "89-1", "89-0" }, list.Select(x => x.Chart));
            list.Sort(new ArcsDisplayDataEntry.CompareChartScale());
            Assert.Equal(new[] { "89-1 1:10000", "1234-0 1:25000", "89-0 1:50000", "567-0 1:100000" }, list.Select(x => x.Chart + " " + x.Scale));
            list.Sort(new ArcsDisplayDataEntry.RevCompareChartScale());
            Assert.Equal(new[] { "567-0", "89-0", "1234-0", "89-1" }, list.Select(x => x.Chart));
        }
    }
}
