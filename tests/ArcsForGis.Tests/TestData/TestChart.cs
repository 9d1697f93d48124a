using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace ArcsForGis.Tests.TestData
{
    /// <summary>
    /// One panel of a test chart: its extent in chart pixels (tile x covers pixels 128x..128x+127) and outline.
    /// </summary>
    public class TestPanel
    {
        public string Title = "Test Panel";
        public string Projection = "TM";
        public int Left, Top, Right, Bottom;
        public (double Lat, double Lon)[] Outline = { (50.5, -1.5), (50.5, -1.0), (50.0, -1.0), (50.0, -1.5) };
        public bool Wgs84 = true;
        /// <summary>Shifts to WGS84 in minutes of arc, as the panel record holds them.</summary>
        public double NsShift, EwShift;
        public string ProjParam1 = "0", ProjParam2 = "1", ProjParam4 = "0";
        public int Scale = 25000;
    }

    /// <summary>
    /// A tiny unencrypted ARCS chart (all protection flags '0'), written the way the business layer's readers
    /// read it: header (.hdr), panel and note files (.Pnn/.Nnn, one plan per panel), palette (.PAL), tile index
    /// (.CHI) and tiles (.CHR). Also writes chart CDs (CD_ID.txt, pointer and catalogue files) and ARCS folders.
    /// </summary>
    public class TestChart
    {
        public string ChartNo = "1234";
        public string Title = "Test Chart";
        public int Scale = 25000;
        public DateTime IssueDate = new DateTime(2020, 1, 15);
        public string LatestNM = "202000042";
        public int TilesX = 2, TilesY = 1;
        public Color[] Palette = { Color.White, Color.Black, Color.Red, Color.Blue };
        /// <summary>The palette indices of tile (x, y), 128 x 128, line after line; by default one colour a tile.</summary>
        public Func<int, int, byte[]> Tile;
        /// <summary>Plan 0 first; by default one panel covering the whole chart.</summary>
        public List<TestPanel> Panels = new List<TestPanel>();
        /// <summary>The header's nine protection flags; any other than '0' makes the chart encrypted. The protection
        /// control code that follows them starts with the packet version, 012, which a permit sequence of 0C matches.</summary>
        public string ProtectionFlags = "000000000";

        public TestChart()
        {
            Tile = (x, y) => Enumerable.Repeat((byte)((1 + x + TilesX * y) % Palette.Length), 128 * 128).ToArray();
        }

        /// <summary>
        /// Makes a new empty ARCS folder (ending with a separator), points the registry at it and drops the
        /// shared CxData, so the next one reads this folder.
        /// </summary>
        public static string NewArcsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "arcs-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            RegistryHelper.FetchSingleton().SetArcsPath(folder);
            FreshStateAttribute.Drop(typeof(CxData), "_cxData");
            return folder;
        }

        /// <summary>
        /// Writes a chart CD's catalogue into folder: CD_ID.txt at its root, the pointer and catalogue files in its
        /// info folder, listing the given charts.
        /// </summary>
        public static void WriteCd(string folder, string cdNumber, DateTime date, params TestChart[] charts)
        {
            WriteCd(folder, cdNumber, date, "HCRF_A", charts);
        }

        /// <summary>
        /// Writes a CD of the given format (HCRF_A chart CD, HCRF_B Update CD) as WriteCd does.
        /// </summary>
        public static void WriteCd(string folder, string cdNumber, DateTime date, string format, params TestChart[] charts)
        {
            string info = folder + ArcsForGisResource.InfoFileDirectory;
            Write(folder + ArcsForGisResource.CdvFile, "GB" + F(cdNumber, 10) + date.ToString("yyyyMMdd") + F(format, 10) + F("1", 5) + "Test copyright" + Eor);
            StringBuilder ptr = new StringBuilder();
            StringBuilder cat = new StringBuilder();
            foreach (TestChart chart in charts)
            {
                ptr.Append(F(chart.ChartNo, 8) + cat.Length.ToString("0000000") + Eor);
                cat.Append(F(chart.ChartNo, 8) + "GB" + D(chart.IssueDate) + D(chart.IssueDate) + F("", 8) + D(chart.IssueDate)
                    + chart.LatestNM + F(chart.Title, 100) + F("1", 5) + F(cdNumber, 10) + F(chart.Scale, 8) + F(chart.Plans.Count - 1, 2)
                    + F("Metres", 10) + Eor);
            }
            Write(info + ArcsForGisResource.PtrFile, ptr.ToString());
            Write(info + ArcsForGisResource.CatFile, cat.ToString());
        }

        /// <summary>
        /// Writes the chart's files into its folder under the ARCS folder and gives that folder.
        /// </summary>
        public string Install(string arcsFolder)
        {
            string dir = CatalogHelper.GetDirectoryName(arcsFolder, ChartNo);
            WriteTo(dir + ChartNo);
            return dir;
        }

        /// <summary>
        /// Writes the chart's files as basePath plus their extensions.
        /// </summary>
        public void WriteTo(string basePath)
        {
            List<TestPanel> plans = Plans;
            Write(basePath + ".hdr", RecordInfo(plans.Count - 1, 1) + LatestNM + F(Title, 100) + F("1", 5) + "GBGB" + F(1, 3) + F(1, 4)
                + F(TilesX, 3) + F(TilesY, 3) + F(0, 2) + F(0, 2) + F(0, 5) + F(0, 5) + F(Scale, 5) + Eor
                + "Test explanatory text" + Eor + ProtectionFlags + F("01200001", 8) + Eor);
            for (int i = 0; i < plans.Count; i++)
            {
                Write(string.Format("{0}.P{1:00}", basePath, i), RecordInfo(plans.Count - 1, 2) + PanelRecord(plans[i]));
                Write(string.Format("{0}.N{1:00}", basePath, i), RecordInfo(plans.Count - 1, 1));
            }

            List<byte> pal = new List<byte>(Encoding.ASCII.GetBytes(RecordInfo(plans.Count - 1, 3)));
            pal.AddRange(PaletteHead(0x00, 0x01, 4, Palette.Length));
            for (int i = 0; i < Palette.Length; i++)
            {
                pal.AddRange(new[] { (byte)i, Palette[i].R, Palette[i].G, Palette[i].B });
            }
            pal.AddRange(PaletteHead(0xFF, 0x02, 2, Palette.Length));
            for (int i = 0; i < Palette.Length; i++)
            {
                pal.AddRange(new byte[] { 2, (byte)i });
            }
            Write(basePath + ".PAL", pal.ToArray());

            List<byte> chi = new List<byte>();
            List<byte> chr = new List<byte>();
            for (int y = 0; y < TilesY; y++)
            {
                for (int x = 0; x < TilesX; x++)
                {
                    byte[] stream = EncodeTile(Tile(x, y));
                    chi.AddRange(new[] { (byte)x, (byte)y });
                    chi.AddRange(BitConverter.GetBytes((ushort)stream.Length));
                    chi.AddRange(BitConverter.GetBytes((uint)chr.Count));
                    chr.AddRange(stream);
                }
            }
            chr.AddRange(new byte[(8 - chr.Count % 8) % 8]);
            Write(basePath + ".CHI", WithCrc(chi));
            Write(basePath + ".CHR", WithCrc(chr));
        }

        private List<TestPanel> Plans
        {
            get
            {
                return Panels.Count > 0 ? Panels : new List<TestPanel> { new TestPanel { Title = Title, Scale = Scale, Right = 128 * TilesX, Bottom = 128 * TilesY } };
            }
        }

        private string RecordInfo(int numPlans, int numRecords)
        {
            return F(ChartNo, 8) + "GB" + D(IssueDate) + F(numPlans, 2) + F(numRecords, 5) + F("", 20) + Eor;
        }

        private static string PanelRecord(TestPanel p)
        {
            string general = "11" + F(p.Title, 100) + F(p.Projection, 2) + F("WGS84", 30) + F("6378137.0", 13) + F("0.081819191", 12)
                + F(p.Scale, 8) + F(p.ProjParam1, 12) + F(p.ProjParam2, 12) + F("0", 12) + F(p.ProjParam4, 12) + "WGS" + " " + "3" + "32" + "8" + "72"
                + F(p.NsShift, 7) + F(p.EwShift, 7) + F(0, 6) + F(0, 6) + Eor;
            string extent = F(p.Left, 5) + F(p.Top, 5) + F(p.Right, 5) + F(p.Bottom, 5)
                + F(p.Left / 128, 3) + F(p.Top / 128, 3) + F((p.Right - 1) / 128, 3) + F((p.Bottom - 1) / 128, 3)
                + F(p.Outline.Min(v => v.Lon), 12) + F(p.Outline.Max(v => v.Lat), 12) + F(p.Outline.Max(v => v.Lon), 12) + F(p.Outline.Min(v => v.Lat), 12)
                + (p.Wgs84 ? "1" : "0") + F(p.Outline.Length, 3) + Eor;
            return general + extent + string.Concat(p.Outline.Select(v => Angle(v.Lat, 2) + Angle(v.Lon, 3))) + Eor;
        }

        /// <summary>
        /// Sign, degrees, minutes and thousandths of a minute, e.g. "+5030000" or "-00130000".
        /// </summary>
        private static string Angle(double degrees, int degreeDigits)
        {
            int thousandths = (int)Math.Round(Math.Abs(degrees) * 60000);
            return (degrees < 0 ? "-" : "+") + (thousandths / 60000).ToString(new string('0', degreeDigits))
                + (thousandths / 1000 % 60).ToString("00") + (thousandths % 1000).ToString("000");
        }

        private static byte[] PaletteHead(byte type1, byte type2, int entryLength, int entries)
        {
            return new[] { type1, type2 }.Concat(BitConverter.GetBytes((short)(8 + entryLength * entries)))
                .Concat(BitConverter.GetBytes((short)entries)).Concat(new byte[] { 1, 0 }).ToArray();
        }

        /// <summary>
        /// Runs of one palette index, each as the index (the code table entry "run, count from the stream") and a
        /// two byte count.
        /// </summary>
        private static byte[] EncodeTile(byte[] tile)
        {
            List<byte> stream = new List<byte>();
            for (int i = 0; i < tile.Length;)
            {
                int n = 1;
                while (i + n < tile.Length && tile[i + n] == tile[i]) n++;
                stream.AddRange(new[] { tile[i], (byte)(n >> 8), (byte)n });
                i += n;
            }
            return stream.ToArray();
        }

        private static byte[] WithCrc(List<byte> data)
        {
            return data.Concat(BitConverter.GetBytes(new ArcsFileReader().CheckCRC(data.ToArray(), data.Count))).ToArray();
        }

        private const string Eor = "\v\r\n";

        private static string D(DateTime date)
        {
            return date.ToString("yyyyMMdd");
        }

        private static string F(object value, int width)
        {
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).PadRight(width).Substring(0, width);
        }

        private static void Write(string path, string text)
        {
            Write(path, Encoding.ASCII.GetBytes(text));
        }

        private static void Write(string path, byte[] data)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }
    }
}
