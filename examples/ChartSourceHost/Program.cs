using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ArcsCS;
using ArcsForGis.BusinessLayer;

namespace ChartSourceHost
{
    /// <summary>
    /// Does the GIS host's part for the chart source ArcsDisplayChart and no more: opens one panel's .adm file, reads
    /// its size, palette, every line, corners and one pixel/position conversion each way, closes it, writes the
    /// raster with its palette to a PNG and prints the figures. The host's own setup, the ARCS folder whose
    /// cache.lst lists the chart, is set in the registry from the command line. No key flag is set.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: ChartSourceHost <panel .adm file> <ARCS folder> [<PNG file>]");
                return 2;
            }
            RegistryHelper.FetchSingleton().SetArcsPath(args[1]);
            string png = args.Length > 2 ? args[2] : "chart.png";

            ArcsDisplayChart chart = new ArcsDisplayChart { fileName = args[0] };
            if (!chart.Open(0))
            {
                Console.WriteLine("Open refused {0}.", args[0]);
                return 1;
            }
            int width = chart.width, height = chart.height;
            Console.WriteLine("{0}: {1} x {2} pixels", args[0], width, height);

            uint[] palette = new uint[256];
            chart.GetPalette(ref palette, 0);
            int[] used = new int[256];
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed))
            {
                ColorPalette colours = bitmap.Palette;
                for (int i = 0; i < 256; i++)
                {
                    colours.Entries[i] = Color.FromArgb((int)(0xFF000000 | palette[i]));
                }
                bitmap.Palette = colours;

                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                byte[] line = new byte[width];
                for (int y = 0; y < height; y++)
                {
                    chart.Get8BitLine(0, y, ref line, width, 0);
                    Marshal.Copy(line, 0, data.Scan0 + y * data.Stride, width);
                    foreach (byte pixel in line)
                    {
                        used[pixel]++;
                    }
                }
                bitmap.UnlockBits(data);
                bitmap.Save(png, ImageFormat.Png);
            }
            for (int i = 0; i < 256; i++)
            {
                if (used[i] > 0)
                {
                    Console.WriteLine("palette {0,3}: #{1:X6}, {2} pixels", i, palette[i], used[i]);
                }
            }

            double[] lats = new double[4], lons = new double[4];
            int[] xs = new int[4], ys = new int[4];
            chart.GetVertexInfo(chart.vertexCount, ref lats, ref lons, ref xs, ref ys, 0);
            for (int i = 0; i < 4; i++)
            {
                Console.WriteLine("corner {0}: pixel ({1}, {2}) at {3:F6} {4:F6}", i, xs[i], ys[i], lats[i], lons[i]);
            }

            double lat = (lats[0] + lats[2]) / 2, lon = (lons[0] + lons[2]) / 2;
            int px = 0, py = 0;
            chart.LatLonToPixel(lat, lon, ref px, ref py, 0);
            Console.WriteLine("{0:F6} {1:F6} is pixel ({2}, {3})", lat, lon, px, py);
            chart.PixelToLatLon(px, py, ref lat, ref lon, 0);
            Console.WriteLine("pixel ({0}, {1}) is {2:F6} {3:F6}", px, py, lat, lon);

            chart.Close(0);
            Console.WriteLine("Wrote {0}.", png);
            return 0;
        }
    }
}
