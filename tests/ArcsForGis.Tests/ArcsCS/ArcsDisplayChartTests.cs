/*
 * Drives the chart source that a GIS host opens. A two-panel chart of 2 x 2 striped tiles is
 * installed and its .adm files and cache list are built. Each test then opens a panel through
 * ArcsDisplayChart, runs the example host process, or breaks a file and expects Open to refuse.
 * Pixel gives the expected palette index of any chart pixel, so raster lines and the host's PNG
 * are checked against the same function. Install must run before a panel is opened, since the .adm
 * file named in fileName comes from BuildChartFiles.
 */
using ArcsCS;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Tests.TestData;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArcsForGis.Tests.ArcsCS
{
    /// <summary>
    /// The host's calls on the chart source, on an installed chart of 2 x 2 tiles with two panels. No key flag is set:
    /// the key probes answer 'no key', so only unencrypted charts open.
    /// </summary>
    public class ArcsDisplayChartTests
    {
        /// <summary>Palette index of chart pixel (x, y): stripes that differ within and between tiles.</summary>
        internal static byte Pixel(int x, int y)
        {
            // Stripes are 16 pixels wide and 32 high and cycle through four indices. For x = 70, y
            // = 130 this gives (4 + 4) % 4 = 0, while x = 86 on the same row gives (5 + 4) % 4 =
            // 1.
            return (byte)((x / 16 + y / 32) % 4);
        }

        /// <summary>
        /// The chart is 256 x 256. Panel 0 covers all of it, and panel 1 is the 192 x 128 block
        /// starting at column 64 and row 128, with four outline corners spanning 0.25 degree each
        /// way.
        /// </summary>
        internal static TestChart TwoPanelChart()
        {
            return new TestChart
            {
                TilesX = 2,
                TilesY = 2,
                Tile = (x, y) => Enumerable.Range(0, 128 * 128).Select(i => Pixel(128 * x + i % 128, 128 * y + i / 128)).ToArray(),
                Panels =
                {
                    new TestPanel { Title = "Main", Right = 256, Bottom = 256 },
                    new TestPanel { Title = "Inset", Left = 64, Top = 128, Right = 256, Bottom = 256,
                                    Outline = new[] { (50.25, -1.25), (50.25, -1.0), (50.0, -1.0), (50.0, -1.25) } }
                }
            };
        }

        /// <summary>
        /// Installs the chart in a new ARCS folder and builds its .adm files and cache.lst as the maintenance program
        /// does (BuildGisFiles.Build calls FileBuilder only behind its key check; this begins behind it). Gives the
        /// chart's folder.
        /// </summary>
        internal static string Install(TestChart chart)
        {
            // The build reads the installed files, and the cache list is saved after the build so
            // it holds the panels' entries. The returned folder is joined directly with panel file
            // names.
            string dir = chart.Install(TestChart.NewArcsFolder());
            Assert.True(FileBuilder.Fetch().BuildChartFiles(chart.ChartNo, false, false, false));
            CxData.FetchSingleton().SaveCacheLists();
            return dir;
        }

        [Fact]
        public void OpenGivesThePanelsRasterPaletteAndCorners()
        {
            TestChart testChart = TwoPanelChart();
            // Panel 1 is the inset, so the raster below is offset by column 64 and row 128 within
            // the chart.
            ArcsDisplayChart chart = new ArcsDisplayChart { fileName = Install(testChart) + "1234-1.adm" };

            Assert.True(chart.Open(0));
            Assert.True(chart.IsOpen);
            Assert.Equal(new[] { 192, 128 }, new[] { chart.width, chart.height });

            uint[] palette = new uint[256];
            chart.GetPalette(ref palette, 0);
            // Palette entries come back packed as 0xRRGGBB with no alpha. Only as many entries as
            // the test palette holds are compared; the rest of the 256 are not checked.
            Assert.Equal(testChart.Palette.Select(c => (uint)(c.R << 16 | c.G << 8 | c.B)), palette.Take(testChart.Palette.Length));

            byte[] line = new byte[chart.width];
            for (int y = 0; y < chart.height; y++)
            {
                Assert.True(chart.Get8BitLine(0, y, ref line, line.Length, 0));
                // Row y of the panel is chart row 128 + y from column 64, so panel row 0 holds
                // Pixel(64..255, 128).
                Assert.Equal(Enumerable.Range(64, 192).Select(x => Pixel(x, 128 + y)), line);
            }

            double[] lats = new double[4], lons = new double[4];
            int[] xs = new int[4], ys = new int[4];
            chart.GetVertexInfo(4, ref lats, ref lons, ref xs, ref ys, 0);
            Assert.Equal(new[] { 50.25, 50.25, 50.0, 50.0 }, lats);
            Assert.Equal(new[] { -1.25, -1.0, -1.0, -1.25 }, lons);
            // The outline's corners fall on the panel's own corners: (50.25, -1.25) at pixel (0,
            // 0) and (50.0, -1.0) at (192, 128).
            Assert.Equal(new[] { 0, 192, 192, 0 }, xs);
            Assert.Equal(new[] { 0, 0, 128, 128 }, ys);

            int px = 0, py = 0;
            double lat = 0, lon = 0;
            chart.LatLonToPixel(50.1, -1.1, ref px, ref py, 0);
            Assert.True(chart.PixelToLatLon(px, py, ref lat, ref lon, 0));
            // A round trip may be off by up to one pixel. The panel spans 0.25 degree over 128
            // rows and 192 columns, so the allowed error is one pixel's size on each axis.
            Assert.InRange(lat, 50.1 - 0.25 / 128, 50.1 + 0.25 / 128);
            Assert.InRange(lon, -1.1 - 0.25 / 192, -1.1 + 0.25 / 192);

            Assert.True(chart.Close(0));
            Assert.False(chart.IsOpen);
        }

        [Theory]
        [InlineData("CHR CRC")]
        [InlineData("index CRC")]
        [InlineData("missing .adm")]
        [InlineData("encrypted")]
        public void OpenRefusesABrokenMissingOrEncryptedChartWithAMessage(string fault)
        {
            TestChart testChart = TwoPanelChart();
            string dir = Install(testChart);
            // The file calls below need the platform's separator, while the chart itself is handed
            // the folder exactly as Install gave it.
            string basePath = (dir + testChart.ChartNo).Replace('\\', Path.DirectorySeparatorChar);
            ArcsDisplayChart chart = new ArcsDisplayChart { fileName = dir + "1234-1.adm" };
            switch (fault)
            {
                case "CHR CRC": FlipLastByte(basePath + ".CHR"); break;
                case "index CRC": FlipLastByte(basePath + ".CHI"); break;
                // The chart has panels 0 and 1 only, so no 1234-2.adm is built.
                case "missing .adm": chart.fileName = dir + "1234-2.adm"; break;
                // Rewrites the chart's files with protection flags set, making it an encrypted
                // chart, which this setup cannot open.
                case "encrypted": testChart.ProtectionFlags = "000000111"; testChart.WriteTo(basePath); break;
            }

            bool shown = false;
            // Open reports the fault in a modal window, which would block the test. This Windows
            // Forms timer ticks on the message loop that window runs, closes the last open form
            // and records that one was shown.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (box != null) { shown = true; box.Close(); }
            };
            timer.Start();
            bool opened;
            try
            {
                opened = chart.Open(0);
            }
            finally
            {
                // The timer is stopped in finally so it does not keep firing after Open returns or
                // throws.
                timer.Stop();
            }

            Assert.False(opened);
            Assert.True(shown);
            Assert.False(chart.IsOpen);
        }

        /// <summary>
        /// The example host, run on the chart's first panel as the README says, writes the panel's tiles in their
        /// palette colours to a PNG, which stays beside the tests as chart.png.
        /// </summary>
        [Fact]
        public void TheExampleHostWritesThePanelsTilesToAPng()
        {
            TestChart testChart = TwoPanelChart();
            string dir = Install(testChart);
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string png = Path.Combine(folder, "chart.png");
            // The host is given the panel 0 .adm, the ARCS path from the registry and the PNG path
            // to write. It runs from the test output folder, where ChartSourceHost.exe is looked
            // for.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("ChartSourceHost.exe \"{0}1234-0.adm\" \"{1}\" \"{2}\"",
                dir, global::ArcsForGis.BusinessLayer.RegistryHelper.FetchSingleton().GetArcsPath(), png))
            { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardOutput = true };

            using (Process host = Process.Start(start))
            {
                // Standard output is drained before waiting. Otherwise a host that fills the
                // redirected pipe would block, and WaitForExit would not return.
                host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                Assert.Equal(0, host.ExitCode);
            }
            using (Bitmap bitmap = new Bitmap(png))
            {
                Assert.Equal(new[] { 256, 256 }, new[] { bitmap.Width, bitmap.Height });
                // Samples at 8, 24, ... sit in the middle of each 16-pixel stripe column and
                // inside the 32-row stripes, so no sample lands on a stripe edge.
                for (int y = 8; y < 256; y += 16)
                {
                    for (int x = 8; x < 256; x += 16)
                    {
                        Assert.Equal(testChart.Palette[Pixel(x, y)].ToArgb(), bitmap.GetPixel(x, y).ToArgb());
                    }
                }
            }
        }

        private static void FlipLastByte(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            // XOR with 0xFF changes the last byte whatever its value. An empty file would throw on
            // index -1.
            data[data.Length - 1] ^= 0xFF;
            File.WriteAllBytes(path, data);
        }
    }
}
