/*
 * Drives InstallRasterData, which lists catalogue charts as installed or not installed. It
 * installs selected charts from the CD at the registered source path, removes them, and rebuilds
 * the cache list from disk. UseCd puts a CD holding the charts' files under the ARCS folder and
 * points the source path at it, while the catalogue itself is written into the ARCS folder. The
 * lists are re-read by calling Initialise again after each change.
 */
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common.Resources;
using ArcsForGis.Tests.TestData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    /// <summary>
    /// The screen's methods act only when a key flag and the WPF application's key property are set (the check of
    /// BuildGisFiles.Build); these tests begin behind that check, at the methods it leads to.
    /// </summary>
    public class InstallRasterDataTests
    {
        /// <summary>
        /// The date every CD in these tests is written with.
        /// </summary>
        private static readonly DateTime Published = new DateTime(2020, 3, 1);

        /// <summary>
        /// Writes a CD with the charts into a folder of the ARCS folder and makes it the chart source path.
        /// </summary>
        internal static string UseCd(string arcs, string cdNumber, string format, params TestChart[] charts)
        {
            string cd = arcs + "cd" + Path.DirectorySeparatorChar;
            TestChart.WriteCd(cd, cdNumber, Published, format, charts);
            foreach (TestChart chart in charts)
            {
                chart.Install(cd);
            }
            // InstallCharts takes its charts from the folder named in this registry value.
            RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, cd);
            return cd;
        }

        private static IEnumerable<string> Listed(ChartDetailList list)
        {
            // Fields are joined with single spaces, so an empty CD field shows as two spaces.
            return list.ListofChartDetails.Select(x => x.ChartNo + " " + x.CD + " " + x.Title + " " + x.Scale);
        }

        [Fact]
        public void AChartAddedFromItsCdIsInstalledWithItsGisFilesAndRemovedAgain()
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart[] charts = { new TestChart(), new TestChart { ChartNo = "5678", Title = "Second" } };
            TestChart.WriteCd(arcs, "CD01", Published, charts);
            UseCd(arcs, "CD01", "HCRF_A", charts);

            InstallRasterData raster = InstallRasterData.Fetch();
            raster.BuildInstalledList = true;
            raster.Initialise();
            Assert.Empty(raster.InstalledList.ListofChartDetails);
            Assert.Equal(new[] { "1234 CD01 Test Chart 1:25000", "5678 CD01 Second 1:25000" }, Listed(raster.NonInstalledList));

            raster.NonInstalledList.ListofChartDetails[0].IsSelected = true;
            // Only the selected chart counts, so one chart is needed from CD01.
            Assert.Equal(new Dictionary<string, int> { { "CD01", 1 } }, raster.GetCdsRequired(false));
            Assert.Equal(ChartInstallStatusType.Success, raster.InstallCharts("CD01", false, false, false, false));
            string dir = CatalogHelper.GetDirectoryName(arcs, "1234");
            // Installing copies the CHR file and builds panel 0's .adm.
            Assert.True(File.Exists(dir + "1234.CHR") && File.Exists(dir + "1234-0.adm"));
            List<ArcsDisplayDataEntry> cache = CxData.FetchSingleton().FullChartList.ArcsDisplayDataEntryList;
            Assert.Equal(new[] { "1234-0" }, cache.Select(x => x.Chart));

            raster.Initialise();
            // Once installed, the chart has no CD in the list, hence the double space.
            Assert.Equal(new[] { "1234  Test Chart 1:25000" }, Listed(raster.InstalledList));
            Assert.Equal(new[] { "5678" }, raster.NonInstalledList.ListofChartDetails.Select(x => x.ChartNo));

            // The cache list is the same List object read before removal. Its emptiness shows the
            // entry was removed from that list in place.
            raster.RemoveCharts(true);
            Assert.False(Directory.Exists(dir));
            Assert.Empty(cache);
            raster.Initialise();
            Assert.Empty(raster.InstalledList.ListofChartDetails);
        }

        [Fact]
        public void RebuildingTheChartListFromDiskListsTheInstalledChartsOnly()
        {
            string arcs = TestChart.NewArcsFolder();
            new TestChart().Install(arcs);
            ArcsDisplayDataEntry gone = ArcsDisplayDataEntry.Fetch();
            gone.Chart = "9999-0";
            // The stale entry points at a directory that was never created.
            gone.AdmPath = CatalogHelper.GetDirectoryName("", "9999") + "9999-0.adm";
            CxData.FetchSingleton().FullChartList.ArcsDisplayDataEntryList.Add(gone);

            InstallRasterData raster = InstallRasterData.Fetch();
            // The rebuild drops the 9999 entry, whose files are missing. It adds panel 0 of the
            // installed chart, which was installed without a build.
            Assert.Equal(ChartInstallStatusType.Success, raster.RebuildChartList(true, false, false, false));
            Assert.Equal(new[] { "1234-0" }, CxData.FetchSingleton().FullChartList.ArcsDisplayDataEntryList.Select(x => x.Chart));
            raster.Initialise();
            Assert.Equal(new[] { "1234" }, raster.InstalledList.ListofChartDetails.Select(x => x.ChartNo));
        }

        [Theory]
        [InlineData("CD02", ChartInstallStatusType.CdIssue)]
        [InlineData(null, ChartInstallStatusType.IncorrectPath)]
        public void ChartsAreNotAddedFromAnotherCdOrAPathWithoutACd(string cdAtSourcePath, ChartInstallStatusType expected)
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart chart = new TestChart();
            TestChart.WriteCd(arcs, "CD01", Published, chart);
            string cd = UseCd(arcs, "CD01", "HCRF_A", chart);
            if (cdAtSourcePath == null)
            {
                // The source path names a folder that was never created.
                RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, arcs + "missing");
            }
            else
            {
                // A CD with another number overwrites the one at the source path, while CD01 is
                // still the one asked for.
                TestChart.WriteCd(cd, cdAtSourcePath, Published, chart);
            }

            InstallRasterData raster = InstallRasterData.Fetch();
            raster.Initialise();
            Assert.Equal(expected, raster.InstallCharts("CD01", true, false, false, false));
            // In both cases nothing is copied into the ARCS folder.
            Assert.False(Directory.Exists(CatalogHelper.GetDirectoryName(arcs, "1234")));
        }
    }
}
