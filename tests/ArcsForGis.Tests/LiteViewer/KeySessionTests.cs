using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.BusinessLayer.Licensing.Hasp;
using ArcsForGis.Tests.BusinessLayer.Licensing;
using Xunit;

namespace ArcsForGis.Tests.LiteViewer
{
    /// <summary>
    /// The key-dependent calls of the Lite Viewer's PIN page and exit, on a machine with no key plugged in.
    /// </summary>
    public class KeySessionTests
    {
        /// <summary>
        /// The licence is installed behind the key check (hardware key off); the PIN page then loads it with the
        /// hardware key on and the old key's flag set, which with no key fails the licence check.
        /// </summary>
        [Fact]
        public void ThePinPagesLicenceLoadRefusesAnInstalledLicenceWithNoOldKey()
        {
            using (LicenceFolders folders = new LicenceFolders())
            {
                folders.WriteMedia("GB.LCN", LicenceFolders.LicenceFile('N'));
                folders.WriteMedia("GB.NCP", LicenceFolders.NavigatorPermit("1234", "9412"));
                PermitMaintainer maintainer = PermitMaintainer.FetchSingleton();
                Assert.True(maintainer.InstallFromLocation(folders.Media, false, true, false));

                Assert.False(maintainer.BuildListOfLicencedCharts(false, true, false, true));
                Assert.False(maintainer.IsChartLicensed("1234"));
            }
        }

        [Fact]
        public void TheExitCleanUpAfterTheStartUpProbesLeavesNoKeySession()
        {
            Assert.False(NewDongle.customCheckDongleConnected());

            Assert.False(new DongleReader().LogOut());
            DongleReader.ReleaseAll();
            Assert.Null(DongleReader.hasp1);
        }
    }
}
