/*
 * Lists the installed charts as the verification screen does and runs VerifyCharts over them, or
 * runs the up-to-date check against the catalogue. It collects the messages sent while a
 * MessageListener is registered. Sound charts give no error, and each kind of damage to one
 * chart's files gives exactly one error naming that chart. Charts behind the catalogue are each
 * reported as a warning.
 */
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Tests.TestData;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Chart
{
    /// <summary>
    /// ListAndVerifyData.Verify verifies only when a key flag and the WPF application's key property are set; these
    /// tests list the charts as the screen does and begin behind that check, at VerifyCharts.
    /// </summary>
    public class VerifyTests
    {
        private static ListAndVerifyData ListInstalled()
        {
            ListAndVerifyData data = ListAndVerifyData.Fetch();
            // Set before Initialise, which then fills the installed list.
            data.BuildInstalledList = true;
            data.Initialise();
            return data;
        }

        private static string[] Errors(MessageListener listener)
        {
            // Only error messages count, so information or warnings sent during verification do
            // not fail the checks.
            return listener.MessageList.Where(m => m.MessageType == MessageType.Error).Select(m => m.Message).ToArray();
        }

        [Fact]
        public void ASoundSelectedChartVerifiesWithoutError()
        {
            string arcs = TestChart.NewArcsFolder();
            new TestChart().Install(arcs);
            // A second chart, with a 3 x 2 tile grid, is the one selected below.
            new TestChart { ChartNo = "5678", Title = "Second", TilesX = 3, TilesY = 2 }.Install(arcs);
            ListAndVerifyData data = ListInstalled();
            Assert.Equal(new[] { "1234 Test Chart 1:25000", "5678 Second 1:25000" },
                         data.InstalledList.ListofChartDetails.Select(x => x.ChartNo + " " + x.Title + " " + x.Scale));
            data.InstalledList.ListofChartDetails[1].IsSelected = true;
            // With false, only the selected chart is counted.
            Assert.Equal(1, data.GetNumberOfChartsToVerify(false));

            using (MessageListener listener = MessageListener.CreateAndRegister())
            {
                data.VerifyCharts(false, false, false, false);
                Assert.Empty(Errors(listener));
            }
        }

        [Theory]
        [InlineData(".CHR", 0)]     // the first tile's first run takes another colour
        [InlineData(".CHI", -1)]    // the index's CRC
        [InlineData(".PAL", 17)]    // the palette's issue date, a day before the header's
        [InlineData(".CHI", null)]  // no index
        public void ADamagedChartIsReportedAndASoundOneIsNot(string extension, int? offset)
        {
            string arcs = TestChart.NewArcsFolder();
            new TestChart { ChartNo = "5678" }.Install(arcs);
            string file = (new TestChart().Install(arcs) + "1234" + extension).Replace('\\', Path.DirectorySeparatorChar);
            if (offset.HasValue)
            {
                byte[] data = File.ReadAllBytes(file);
                // The offset wraps, so -1 becomes the last byte, 0 the first and 17 the
                // eighteenth. XOR 1 flips the lowest bit.
                data[(offset.Value + data.Length) % data.Length] ^= 1;
                File.WriteAllBytes(file, data);
            }
            else
            {
                File.Delete(file);
            }

            using (MessageListener listener = MessageListener.CreateAndRegister())
            {
                // With true no selection is needed. The sound 5678 raises no error, so the single
                // error belongs to 1234.
                ListInstalled().VerifyCharts(true, false, false, false);
                string[] errors = Errors(listener);
                Assert.Single(errors);
                Assert.Contains("1234", errors[0]);
            }
        }

        [Fact]
        public void ChartsOlderThanTheCatalogueAreReportedOutOfDate()
        {
            string arcs = TestChart.NewArcsFolder();
            // No licence installed: the notices are compared with the catalogue's only.
            PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(true, false, false, false);
            TestChart current = new TestChart();
            TestChart oldEdition = new TestChart { ChartNo = "5678" };
            TestChart oldNotice = new TestChart { ChartNo = "9012" };
            // The catalogue holds 1234 at its installed edition, 5678 with a later issue date, and
            // 9012 with a later notice than the installed one.
            TestChart.WriteCd(arcs, "UPDATE", new DateTime(2021, 3, 1), current,
                              new TestChart { ChartNo = "5678", IssueDate = new DateTime(2021, 2, 1) },
                              new TestChart { ChartNo = "9012", LatestNM = "202000050" });
            foreach (TestChart chart in new[] { current, oldEdition, oldNotice })
            {
                chart.Install(arcs);
            }

            using (MessageListener listener = MessageListener.CreateAndRegister())
            {
                VerifyDataUpToDate.FetchAndBegin();
                string[] messages = listener.MessageList.Select(m => m.Message).ToArray();
                // There is one message for each outdated chart plus the summary; the current chart
                // sends none.
                Assert.Equal(3, messages.Length);
                Assert.Contains("5678", messages[0]);
                Assert.Contains("Latest NM 50 of 2020, Installed Data - Latest NM 42 of 2020", messages[1]);
                Assert.Equal("3 installed chart(s) verified: 1 up to date, 2 with warnings, 0 failed.", messages[2]);
            }
        }
    }
}
