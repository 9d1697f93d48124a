/*
 * Drives PermitMaintainer through four jobs: installing a licence and a permit file from a media
 * folder into the ARCS folder's Licence subfolder, replacing permits chart by chart according to
 * which is newer, refusing folders that lack a file or fail the key check, and backing up. The
 * maintainer is a singleton, and FreshStateAttribute drops it after each test. Without that,
 * permits read in one test would carry into the next.
 */
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common.Resources;
using System;
using System.IO;
using Xunit;
using static ArcsForGis.Tests.BusinessLayer.Licensing.LicenceFolders;

namespace ArcsForGis.Tests.BusinessLayer.Licensing
{
    /// <summary>
    /// Installing, listing and backing up licence and permits. Unless a test says otherwise they begin behind the
    /// key check: the pages pass the hardware-key flag off and the new key's flag on, so the licence MAC and the
    /// permit checksums are not looked at.
    /// </summary>
    public class PermitMaintainerTests : IDisposable
    {
        /// <summary>
        /// These per-test folders also make the temporary ARCS folder the ARCS path, which is where
        /// installs write.
        /// </summary>
        private readonly LicenceFolders _folders = new LicenceFolders();
        private readonly PermitMaintainer _maintainer = PermitMaintainer.FetchSingleton();

        public void Dispose()
        {
            _folders.Dispose();
        }

        /// <summary>
        /// With &amp;&amp;, a refused check stops the install, so nothing is copied from a refused
        /// folder. The last flag is false in every call in this class.
        /// </summary>
        private bool Install()
        {
            return _maintainer.CanInstallFromLocation(_folders.Media, false, true, false)
                && _maintainer.InstallFromLocation(_folders.Media, false, true, false);
        }

        [Fact]
        public void InstallingFromAFolderCopiesTheLicenceAndWritesThePermits()
        {
            _folders.WriteMedia("GB.LCN", LicenceFile('N'));
            // Two permits go in one file. Chart 5678 is padded to 5678++++.
            _folders.WriteMedia("GB.NCP", NavigatorPermit("GB1234", "9412"), NavigatorPermit("5678", "9406"));

            Assert.True(Install());

            // The installed files match the media files exactly, newline included.
            Assert.Equal(LicenceFile('N') + "\n", _folders.Installed("GB.LCN"));
            Assert.Equal(NavigatorPermit("GB1234", "9412") + "\n" + NavigatorPermit("5678", "9406") + "\n", _folders.Installed("GB.NCP"));
            // An install records the media folder as the permits location, with a backslash
            // appended.
            Assert.Equal(_folders.Media + "\\", RegistryHelper.FetchSingleton().GetDirectoryProfileValue(ArcsForGisResource.PermitsRegValue, ""));
            // This loads the installed permits into the maintainer. Queries such as
            // GetPermitForChart and IsChartLicensed depend on it.
            Assert.True(_maintainer.BuildListOfLicencedCharts(false, false, true, false));
            Assert.True(_maintainer.UsesNavigatorPermits());
            // Edition 9412 gives 2094, by the same century rule PermitInfoTests shows.
            Assert.Equal(2094, ((NavigatorPermitInfo)_maintainer.GetPermitForChart("GB1234")).EdYear);
            Assert.True(_maintainer.IsChartLicensed("5678"));
        }

        [Fact]
        public void ANewerPermitReplacesTheInstalledOneAndAnOlderOneIsRefused()
        {
            _folders.WriteMedia("GB.LCN", LicenceFile('N'));
            _folders.WriteMedia("GB.NCP", NavigatorPermit("GB1234", "9406"), NavigatorPermit("5678", "9406"));
            Assert.True(Install());
            // GB1234 is newer than the installed 9406, while 5678 is older than its installed
            // 9406.
            _folders.WriteMedia("GB.NCP", NavigatorPermit("GB1234", "9412"), NavigatorPermit("5678", "9401"));

            Assert.True(Install());

            // The merge works chart by chart: GB1234 is replaced, and 5678 keeps 9406. The install
            // as a whole still succeeds and records a message for the refused chart.
            Assert.Equal(NavigatorPermit("GB1234", "9412") + "\n" + NavigatorPermit("5678", "9406") + "\n", _folders.Installed("GB.NCP"));
            Assert.True(_folders.Heard("Chart 5678 - permit is older than the existing permit"));
        }

        [Fact]
        public void AFolderIsRefusedWithoutItsPermitFileOrWithTheHardwareKeyOnAndNoKeyFound()
        {
            // A Skipper licence ('S') needs GB.SCP beside it, so the folder is refused until that
            // file exists.
            _folders.WriteMedia("GB.LCN", LicenceFile('S'));
            Assert.False(_maintainer.CanInstallFromLocation(_folders.Media, false, true, false));
            Assert.True(_folders.Heard("GB.SCP does not exist"));

            _folders.WriteMedia("GB.SCP", SkipperPermit("GB1234", "202400042", "0C"));
            // With the hardware-key flag on and the new key's flag off, no key is found, so the
            // licence is reported corrupt.
            Assert.False(_maintainer.CanInstallFromLocation(_folders.Media, true, false, false));
            Assert.False(_maintainer.InstallFromLocation(_folders.Media, true, false, false));
            Assert.True(_folders.Heard("GB.LCN is corrupt."));
            // A failed install copies nothing into the ARCS folder.
            Assert.False(File.Exists(_folders.Arcs + "Licence/GB.LCN"));
        }

        [Fact]
        public void BackupCopiesTheInstalledFilesOnceAndNeedsAnInstalledLicence()
        {
            // The backup folder does not exist beforehand.
            string backup = Path.Combine(_folders.Root, "backup");
            // With nothing installed, building the chart list fails and backup is refused.
            Assert.False(_maintainer.BuildListOfLicencedCharts(true, false, true, false));
            Assert.False(_maintainer.CanBackupToLocation(backup));
            Assert.True(_folders.Heard("No permit has been installed yet!"));

            _folders.WriteMedia("GB.LCN", LicenceFile('S'));
            _folders.WriteMedia("GB.SCP", SkipperPermit("GB1234", "202400042", "0C"));
            Assert.True(Install());
            Assert.True(_maintainer.CanBackupToLocation(backup));
            Assert.True(_maintainer.BackupPermit(backup));

            Assert.Equal(_folders.Installed("GB.SCP"), File.ReadAllText(Path.Combine(backup, "GB.SCP")));
            Assert.Equal(_folders.Installed("GB.LCN"), File.ReadAllText(Path.Combine(backup, "GB.LCN")));
            // A second backup to the same folder is refused because the files are already there,
            // so backup never overwrites.
            Assert.False(_maintainer.CanBackupToLocation(backup));
            Assert.True(_folders.Heard("Permit file GB.SCP already exists"));
        }
    }
}
