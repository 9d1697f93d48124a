/*
 * Installs an Update CD's catalogue through CatalogFileInstaller, then drives InstallUpdateData,
 * which lists installed charts against that catalogue, counts updates and installs them. The
 * installed chart 1234 has two panels and an older edition than the CD's. 5678 is on the CD at the
 * same edition, so only 1234 is offered as an update.
 */
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Tests.TestData;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    public class InstallUpdateDataTests
    {
        /// <summary>
        /// InstallUpdates acts only past the key check of BuildGisFiles.Build; this begins behind it. The Update CD's
        /// catalogue is installed as the screen does, through the catalogue installer's copy (also behind that check).
        /// </summary>
        [Fact]
        public void ANewerEditionOnTheUpdateCdIsListedAsAnUpdateAndReplacesTheInstalledChart()
        {
            string arcs = TestChart.NewArcsFolder();
            TestChart installed = new TestChart { Panels = { new TestPanel { Right = 256, Bottom = 128 }, new TestPanel { Right = 128, Bottom = 128 } } };
            TestChart current = new TestChart { ChartNo = "5678" };
            string dir = installed.Install(arcs);
            current.Install(arcs);
            TestChart newEdition = new TestChart { Title = "New Edition", IssueDate = new DateTime(2021, 6, 1) };
            string cd = InstallRasterDataTests.UseCd(arcs, "UPD01", "HCRF_B", newEdition, current);

            CatalogFileInstaller catalogue = CatalogFileInstaller.Fetch();
            // The discards ignore the CD type and status. && stops before the copy if the CD
            // cannot be installed or is not an Update CD.
            Assert.True(catalogue.CanInstallCatalogFiles(cd, out _, out _) && catalogue.IsUpdateCdFound() && catalogue.CopyData());
            // Reset so the lists use the catalogue just copied.
            CxData.FetchSingleton().ResetCatUpToDate();

            InstallUpdateData updates = InstallUpdateData.Fetch();
            updates.BuildInstalledList = true;
            updates.Initialise();
            Assert.Equal(new[] { "1234", "5678" }, updates.InstalledList.ListofChartDetails.Select(x => x.ChartNo).OrderBy(x => x));
            Assert.Equal(new[] { "1234" }, updates.NonInstalledList.ListofChartDetails.Select(x => x.ChartNo));
            // No entry is selected: the count is 0 with false and 1 with true.
            Assert.Equal(0, updates.GetNumberOfUpdatesToInstall(false));
            Assert.Equal(1, updates.GetNumberOfUpdatesToInstall(true));

            updates.InstallSelectedUpdates(true, false, false, false);
            // After the update the installed edition's .P01 file is gone, and panel 0's .adm is
            // built for the new edition.
            Assert.False(File.Exists(dir + "1234.P01"));
            Assert.True(File.Exists(dir + "1234-0.adm"));
            // Only the updated chart gains a cache entry; 5678 was installed without a build.
            Assert.Equal(new[] { "1234-0" }, CxData.FetchSingleton().FullChartList.ArcsDisplayDataEntryList.Select(x => x.Chart));
            updates.Initialise();
            Assert.Empty(updates.NonInstalledList.ListofChartDetails);
            Assert.Contains("1234 New Edition", updates.InstalledList.ListofChartDetails.Select(x => x.ChartNo + " " + x.Title));
        }
    }
}
