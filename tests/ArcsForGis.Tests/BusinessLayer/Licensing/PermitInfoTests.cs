/*
 * Checks how Navigator and Skipper permit lines built by LicenceFolders are parsed, written back
 * and ordered against each other, and how the mariner notice inside a Skipper permit is parsed. No
 * files are used: each permit is read from a string and written to a memory stream.
 */
using ArcsForGis.BusinessLayer.Licensing;
using System;
using System.IO;
using System.Text;
using Xunit;
using static ArcsForGis.Tests.BusinessLayer.Licensing.LicenceFolders;

namespace ArcsForGis.Tests.BusinessLayer.Licensing
{
    public class PermitInfoTests
    {
        /// <summary>
        /// Disposing the StreamWriter flushes its buffer into the stream. ToArray still works on a
        /// closed MemoryStream. StreamWriter(Stream) writes UTF-8 without a byte-order mark, so the
        /// decoded text is exactly the permit line.
        /// </summary>
        private static string Written(PermitInfo permit)
        {
            MemoryStream stream = new MemoryStream();
            using (StreamWriter writer = new StreamWriter(stream))
            {
                permit.Write(writer);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        [Fact]
        public void ANavigatorPermitIsReadAndWrittenBackAsItCame()
        {
            // The chart GB1234 is padded with '+' to GB1234++. Chart drops the padding;
            // ChartOriginal keeps it.
            NavigatorPermitInfo permit = NavigatorPermitInfo.FetchAndRead(NavigatorPermit("GB1234", "2612"));

            Assert.Equal("GB1234", permit.Chart);
            Assert.Equal("GB1234++", permit.ChartOriginal);
            // The century comes from the two-digit year: 26 reads as 2026, 95 as 1995, and 94 as
            // 2094.
            Assert.Equal(2026, permit.EdYear);
            Assert.Equal(12, permit.EdMonth);
            Assert.Equal(1995, NavigatorPermitInfo.FetchAndRead(NavigatorPermit("GB1234", "9512")).EdYear);
            // Write gives back the original line, padding included, and ends it with "\n".
            Assert.Equal(NavigatorPermit("GB1234", "2612") + "\n", Written(permit));
            // Edition 9412 is December 2094. Against 2094-06-01 that leaves 12 - 6 = 6 months.
            Assert.Equal(6, NavigatorPermitInfo.FetchAndRead(NavigatorPermit("GB1234", "9412")).GetMonthsRemaining("20940601"));
        }

        [Fact]
        public void ANavigatorPermitIsNewerWithALaterEdition()
        {
            Func<string, NavigatorPermitInfo> edition = yymm => NavigatorPermitInfo.FetchAndRead(NavigatorPermit("GB1234", yymm));

            // A permit is newer only with a later month or year. An equal edition is not newer.
            Assert.True(edition("2612").IsPermitNewer(edition("2611")));
            Assert.True(edition("2701").IsPermitNewer(edition("2612")));
            Assert.False(edition("2612").IsPermitNewer(edition("2612")));
            Assert.False(edition("2612").IsPermitNewer(edition("2701")));
            // Comparing with a Skipper permit does not return false; it throws
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => edition("2612").IsPermitNewer(SkipperPermitInfo.FetchAndRead(SkipperPermit("GB1234", "202400042", "0C"))));
        }

        [Fact]
        public void ASkipperPermitIsReadAndWrittenBackAsItCame()
        {
            // The notice 202400042 splits into year 2024 and number 00042. The sequence is 0C.
            SkipperPermitInfo permit = SkipperPermitInfo.FetchAndRead(SkipperPermit("GB1234", "202400042", "0C"));

            Assert.Equal("GB1234", permit.Chart);
            Assert.Equal(2024, permit.MarinerNotice.Year);
            Assert.Equal(42, permit.MarinerNotice.Num);
            Assert.Equal(PermitType.SkipperPermit, permit.GetPermitType());
            Assert.Equal(SkipperPermit("GB1234", "202400042", "0C") + "\n", Written(permit));
        }

        [Fact]
        public void ASkipperPermitIsNewerWithAHigherSequenceThenALaterNotice()
        {
            Func<string, string, SkipperPermitInfo> permit = (notice, sequence) => SkipperPermitInfo.FetchAndRead(SkipperPermit("GB1234", notice, sequence));

            // The sequence is compared first: 0D beats 0C even with an earlier notice. With equal
            // sequences, the later notice wins, by number or by year. An identical permit is not
            // newer.
            Assert.True(permit("202300001", "0D").IsPermitNewer(permit("202400042", "0C")));
            Assert.True(permit("202400043", "0C").IsPermitNewer(permit("202400042", "0C")));
            Assert.True(permit("202500001", "0C").IsPermitNewer(permit("202400042", "0C")));
            Assert.False(permit("202400042", "0C").IsPermitNewer(permit("202400042", "0C")));
        }

        [Fact]
        public void MarinerNoticesAreReadAsYearAndNumberAndOrderedSo()
        {
            // FetchAndRead starts at the given offset, so the "xx" prefix is skipped.
            MarinerNotice notice = MarinerNotice.FetchAndRead(Encoding.ASCII.GetBytes("xx202400042"), 2);
            // The copy is independent: changing its notice text leaves the original's Notice as
            // "202400042".
            MarinerNotice copy = MarinerNotice.Copy(notice);
            copy.SetNotice("20240001");

            Assert.Equal(2024, notice.Year);
            Assert.Equal(42, notice.Num);
            Assert.Equal(42, copy.Num);
            Assert.Equal("20240001", copy.Notice);
            Assert.Equal("202400042", notice.Notice);
            // CompareTo orders by year, then by number: 2023/999 comes before 2024/42, and 2024/43
            // comes after it.
            Assert.True(MarinerNotice.FetchAndRead(Encoding.ASCII.GetBytes("202300999"), 0).CompareTo(notice) < 0);
            Assert.True(MarinerNotice.FetchAndRead(Encoding.ASCII.GetBytes("202400043"), 0).CompareTo(notice) > 0);
            // Non-digits in the number part throw FormatException.
            Assert.Throws<FormatException>(() => notice.SetNotice("2024ABCDE"));
        }
    }
}
