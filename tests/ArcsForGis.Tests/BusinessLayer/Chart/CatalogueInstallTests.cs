/*
 * Checks how CatalogFileInstaller judges and copies a chart CD's catalogue. CanInstallCatalogFiles
 * reads the CD folder and reports whether it is a chart CD and how it compares with the catalogue
 * already in the ARCS folder. CopyData then copies the catalogue files into the info directory,
 * after which CxData lists the catalogue's charts. TestChart.WriteCd produces each CD with its
 * number and date.
 */
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common.Resources;
using ArcsForGis.Tests.TestData;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    public class CatalogueInstallTests
    {
        /// <summary>
        /// The CD date every test installs first; the comparison test writes its second CD a set
        /// number of days before or after it.
        /// </summary>
        private static readonly DateTime Installed = new DateTime(2020, 3, 1);

        /// <summary>
        /// InstallCatalogFiles copies only when a key flag and the WPF application's key property are set; this
        /// begins behind that check, with the copy and the catalogue rebuild it leads to.
        /// </summary>
        [Fact]
        public void ANewCatalogueIsCopiedIntoTheArcsFolderAndItsChartsAreReadBack()
        {
            string arcs = TestChart.NewArcsFolder();
            string cd = arcs + "cd" + Path.DirectorySeparatorChar;
            TestChart.WriteCd(cd, "CD01", Installed, new TestChart(), new TestChart { ChartNo = "5678", Title = "Second" });

            CatalogFileInstaller installer = CatalogFileInstaller.Fetch();
            bool isChartCd;
            CatalogInstallationStatusType status;
            Assert.True(installer.CanInstallCatalogFiles(cd, out isChartCd, out status));
            Assert.True(isChartCd);
            Assert.Equal(CatalogInstallationStatusType.Ok, status);

            // CopyData writes the three catalogue files named in the resources into the ARCS
            // folder's info directory.
            Assert.True(installer.CopyData());
            string info = arcs + ArcsForGisResource.InfoFileDirectory;
            Assert.All(new[] { ArcsForGisResource.CdvFile, ArcsForGisResource.PtrFile, ArcsForGisResource.CatFile },
                       name => Assert.True(File.Exists(info + name), name));
            CxData cxData = CxData.FetchSingleton();
            // The up-to-date flag is reset before the rebuild, so the chart list comes from the
            // catalogue just copied.
            cxData.ResetCatUpToDate();
            Assert.True(cxData.BuildListOfRasterChartsInTheSeries());
            // Charts are listed in the order written, and their issue dates are taken from the
            // catalogue.
            Assert.Equal(new[] { "1234", "5678" }, cxData.ChartsAvailable.Select(x => x.CatInfo.ChartNo));
            Assert.Equal(new TestChart().IssueDate, cxData.ChartsAvailable[0].CatInfo.IssueDate);
        }

        [Fact]
        public void ACatalogueWithAnEmptyCopyrightStatementIsRead()
        {
            string cd = TestChart.NewArcsFolder() + "cd" + Path.DirectorySeparatorChar;
            TestChart.WriteCd(cd, "CD01", Installed, new TestChart());
            File.WriteAllText(cd + ArcsForGisResource.CdvFile, File.ReadAllText(cd + ArcsForGisResource.CdvFile).Replace("Test copyright", ""));
            bool isChartCd;
            CatalogInstallationStatusType status;
            Assert.True(CatalogFileInstaller.Fetch().CanInstallCatalogFiles(cd, out isChartCd, out status));
        }

        [Theory]
        [InlineData("CD01", 0, CatalogInstallationStatusType.Ok)]
        [InlineData("CD01", -1, CatalogInstallationStatusType.InstallingOlderChartCatalog)]
        [InlineData("CD01", 1, CatalogInstallationStatusType.Ok)]
        [InlineData("CD02", 0, CatalogInstallationStatusType.InstallingDifferentChartCatalog)]
        public void ACatalogueIsComparedWithTheInstalledOne(string cdNumber, int daysLater, CatalogInstallationStatusType expected)
        {
            string arcs = TestChart.NewArcsFolder();
            string cd = arcs + "cd" + Path.DirectorySeparatorChar;
            TestChart.WriteCd(cd, "CD01", Installed, new TestChart());
            bool isChartCd;
            CatalogInstallationStatusType status;
            CatalogFileInstaller installer = CatalogFileInstaller.Fetch();
            // && stops at a failed check, so CopyData runs only on a CD that can be installed.
            Assert.True(installer.CanInstallCatalogFiles(cd, out isChartCd, out status) && installer.CopyData());

            // The second CD overwrites the first in the same folder. The same number with the same
            // date or a day later gives Ok, a day earlier gives an older catalogue, and another
            // number gives a different catalogue whatever the date.
            TestChart.WriteCd(cd, cdNumber, Installed.AddDays(daysLater), new TestChart());
            Assert.True(CatalogFileInstaller.Fetch().CanInstallCatalogFiles(cd, out isChartCd, out status));
            Assert.Equal(expected, status);
        }
    }
}
