/*
 * Checks that LicenseFileInfo.Fetch reads a licence file written by LicenceFolders field by field,
 * and that a file cut short or not there is left unread and records a message. xUnit makes a new
 * instance of the class for each test, so each test gets its own temporary ARCS and media folders,
 * with the ARCS path set to them. Dispose removes both folders and puts the settings back.
 */
using ArcsForGis.BusinessLayer.Licensing;
using System;
using Xunit;
using static ArcsForGis.Tests.BusinessLayer.Licensing.LicenceFolders;

namespace ArcsForGis.Tests.BusinessLayer.Licensing
{
    public class LicenceFileTests : IDisposable
    {
        private readonly LicenceFolders _folders = new LicenceFolders();

        public void Dispose()
        {
            _folders.Dispose();
        }

        [Fact]
        public void TheLicenceFileIsReadInItsFixedLayout()
        {
            // The type character sits at index 376, after nine 40-character fields and the
            // 16-character user permit. 'N' reads as Navigator Service with Navigator permits; 'S'
            // reads as Skipper Service with Skipper permits only.
            LicenseFileInfo navigator = LicenseFileInfo.Fetch(_folders.WriteMedia("GB.LCN", LicenceFile('N')));
            LicenseFileInfo skipper = LicenseFileInfo.Fetch(_folders.WriteMedia("GB.LCN", LicenceFile('S')));

            Assert.True(navigator.IsRead);
            Assert.Equal("Test Licensee", navigator.Licensee);
            Assert.Equal("Test Vessel", navigator.VesselName);
            Assert.Equal("1 Quay Street", navigator.Address1);
            // The sixth address line is nothing but padding, and it reads as "", so trailing
            // spaces are trimmed from each field.
            Assert.Equal("", navigator.Address6);
            Assert.Equal("Test Host", navigator.HostSystemName);
            Assert.Equal("0123456789ABCDEF", navigator.UserPermit);
            Assert.Equal("Navigator Service", navigator.LicenceType);
            Assert.True(navigator.UsesNavigatorPermits);
            Assert.Equal("Skipper Service", skipper.LicenceType);
            Assert.True(skipper.UsesSkipperPermits && !skipper.UsesNavigatorPermits);
        }

        [Fact]
        public void ALicenceFileCutShortInItsMacOrMissingIsNotRead()
        {
            // A full file is 360 + 16 + 2 + 36 + 12 = 426 characters. Keeping 420 drops the last
            // six of the twelve MAC characters.
            string path = _folders.WriteMedia("GB.LCN", LicenceFile('N').Substring(0, 420));

            Assert.False(LicenseFileInfo.Fetch(path).IsRead);
            Assert.True(_folders.Heard("Failed to read license file " + path));
            // The new ARCS folder has no licence installed, so Fetch(true) also leaves IsRead
            // false and records the not-found message.
            Assert.False(LicenseFileInfo.Fetch(true).IsRead);
            Assert.True(_folders.Heard("Licence File Not found - Please Install Permit"));
        }
    }
}
