using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Tests.BusinessLayer.Licensing;
using ArcsForGis.Tests.TestData;
using System.Linq;
using Xunit;
using static ArcsForGis.Tests.BusinessLayer.Licensing.LicenceFolders;

namespace ArcsForGis.Tests.MaintenanceUI
{
    /// <summary>
    /// The Permits page of the Maintenance program is WPF, which does not load here: these make the business-layer
    /// calls its handlers make, in the same order.
    /// </summary>
    public class PermitPageTests
    {
        /// <summary>
        /// Build GIS Files (behind its key check) and its save of the cache lists, then Create Report: the report
        /// reads cache.lst afresh and, for each entry, the .adm file it names and its outline.
        /// </summary>
        [Fact]
        public void TheReportFindsEachBuiltPanelsAdmFileAndOutlineThroughTheSavedCacheList()
        {
            string arcs = TestChart.NewArcsFolder();
            new TestChart().Install(arcs);
            Assert.True(FileBuilder.Fetch().BuildChartFiles("1234", false, false, false));
            CxData.FetchSingleton().SaveCacheLists();

            ArcsDisplayDataEntry chart = Assert.Single(InstalledChartData.Fetch().FullInstalledList);
            AdmFile admFile = new AdmFile(RegistryHelper.FetchSingleton().GetArcsPath() + chart.AdmPath);
            Assert.True(admFile.Read());
            Assert.Equal(new[] { "1234-0", "Test Chart", "Test Chart", "2020 42", "15 01 2020", "1:25000", "Feet", "Metres", "United Kingdom", "Transverse Mercator", "WGS" },
                         new[] { chart.Chart, admFile.BaseChartTitle, admFile.Title, admFile.LatestNM, admFile.IssueDate, admFile.Scale, admFile.DepthUnits,
                                 admFile.HeightUnits, admFile.CofO, admFile.ProjectionName, admFile.DatumString });
            Assert.Equal(new[] { "-1.500000 50.500000", "-1.000000 50.500000", "-1.000000 50.000000", "-1.500000 50.000000" },
                         chart.Bounds.Select(pos => pos.Lon.ToString("#.000000") + " " + pos.Lat.ToString("#.000000")));
        }

        /// <summary>
        /// Install from the keyboard, behind the key check (key flag off, new key's flag on): the permit typed in
        /// replaces the installed one and is written to the installed permit file, where the next login reads it.
        /// </summary>
        [Theory]
        [InlineData('N', "GB.NCP")]
        [InlineData('S', "GB.SCP")]
        public void APermitTypedInIsWrittenToTheInstalledPermitFile(char licenceType, string permitFile)
        {
            using (LicenceFolders folders = new LicenceFolders())
            {
                bool navigator = licenceType == 'N';
                PermitMaintainer maintainer = PermitMaintainer.FetchSingleton();
                folders.WriteMedia("GB.LCN", LicenceFile(licenceType));
                folders.WriteMedia(permitFile, navigator ? NavigatorPermit("1234", "9406") : SkipperPermit("1234", "202400042", "0C"));
                Assert.True(maintainer.CanInstallFromLocation(folders.Media, false, true, false) && maintainer.InstallFromLocation(folders.Media, false, true, false));
                string typed = navigator ? NavigatorPermit("5678", "9412") : SkipperPermit("5678", "202400050", "0D");

                Assert.True(maintainer.InstallPermit(typed, false, true, false) && maintainer.WritePermitFile());

                Assert.Contains(typed + "\n", folders.Installed(permitFile));
                Assert.True(maintainer.BuildListOfLicencedCharts(false, false, true, false));
                Assert.True(maintainer.IsChartLicensed("5678") && maintainer.IsChartLicensed("1234"));
            }
        }
    }
}
