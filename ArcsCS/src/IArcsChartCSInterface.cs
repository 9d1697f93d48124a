/*
 * Defines the COM contract through which a native host opens a chart named by fileName, reads its
 * size, units and projection data, pulls 8-, 24- or 32-bit rows and a 256-entry palette, and
 * converts between pixels and latitude/longitude.
 */
using System;
using System.Runtime.InteropServices;

namespace ArcsCS
{
    /// <summary>
    /// As an IUnknown-based interface, its vtable follows declaration order, so reordering or
    /// inserting members breaks compiled clients.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("48E47AAC-C226-42AF-B9E9-4FBB7555D262")]
    public interface IArcsChartCSInterface
    {
        bool Open(uint key);

        bool Close(uint key);

        bool IsOpen { get; }

        /// <summary>
        /// pLinebuf is passed by ref, so an implementation may hand back a different array.
        /// </summary>
        bool Get8BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key);

        bool Get24BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key);

        bool Get32BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key);

        string licensePath { get; set; }

        bool clipping { get; set; }

        bool IsARCSFile { get; }

        int width { get; }

        int height { get; }

        int lastError { get; }

        string fileName { get; set; }

        void GetPalette(ref uint[] pLinebuf, uint key);

        int projection { get; }
        string datumCode { get; }
        double projectionLatitude { get; }
        double projectionScaleFactor { get; }
        double projectionLongitude { get; }
        double projectionRotation { get; }
        int heightUnits { get; }
        int depthUnits { get; }
        int vertexCount { get; }

        void GetVertexInfo(int count, ref double[] pLatitude, ref double[] pLongitude, ref int[] pRasterX,
                   ref int[] pRasterY, uint key);

        void LatLonToPixel(double latitude, double longitude, ref int pRasterX, ref int pRasterY, uint key);

        bool PixelToLatLon(int rasterX, int rasterY, ref double pLatitude, ref double pLongitude, uint key);
    }
}
