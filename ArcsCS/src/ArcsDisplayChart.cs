/*
 * Exposes a raster chart to COM clients as a georeferenced 8-bit palette image. Open reads the
 * chart's .ADM file, settles which hardware-key flags to pass, creates the chart through ArcsChart
 * or ArcsChart_G, and copies its raster size, unit and projection codes and four corner
 * coordinates into fields. The line, palette, vertex and coordinate-conversion methods then serve
 * those fields. Open sets the static UseChartG flag, which Get8BitLine, GetPalette, PixelToLatLon
 * and GetEntryForChart read to choose between the ArcsChart_G data and the ArcsChart path backed
 * by the shared HelperClass caches. fileName must be set before Open, and most members read what
 * Open stored.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.IO;
using System.Collections.Generic;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Cache;
using Microsoft.Win32;
using System.Linq;
using ARCSLoaderForPelvoLio;
using System.Drawing;
using Windows = System.Windows;
using System.Windows.Forms;
using ArcsForGis.BusinessLayer.Licensing;
using System.Diagnostics;



namespace ArcsCS
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// IArcsChartCSInterface, so any member meant for them must also be declared there.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BC7E7F47-4324-4622-BB0E-4AAAFC0995DC")]
    public class ArcsDisplayChart : IArcsChartCSInterface
    {

        private RegistryHelper _regHelper = RegistryHelper.FetchSingleton();
        private static int counter = 0;
        /// <summary>
        /// Copies of the loader's GMARCSBase dongle flags, refreshed on every Open; when both are
        /// false, Open uses the probed flags KeyPass_Old1 and KeyPass_New1 instead.
        /// </summary>
        private static bool KeyPass_New = false;
        private static bool KeyPass_Old = false;
        /// <summary>
        /// Results of probing for an old or a new dongle. They are static, so once either one is
        /// true, later Open calls on any instance skip the probe.
        /// </summary>
        private static bool KeyPass_New1 = false;
        private static bool KeyPass_Old1 = false;
        /// <summary>
        /// Set by the ArcsChart path of Open. It is true when the HKCU AppCache key is absent and
        /// Get8BitLine hands out rows from HelperClass.matrix. It is false when rows are copied
        /// from ImageArray and cached. Being static, the last Open decides this for every instance.
        /// </summary>
        private static bool aw = false;
        private static bool bw = false;
        private static bool cw = false;
        private static bool dw = false;
        private static bool ew = false;
        private static bool fw = false;
        private static bool gw = false;
        private static bool hw = false;
        private static bool iw = false;
        private static bool jw = false;
        private static bool kw = false;
        private static bool lw = false;
        private static bool mw = false;
        private static bool nw = false;
        private static bool ow = false;
        private static bool pw = false;


        /// <summary>
        /// Chart object made by Open on the ArcsChart path; chart_G below is its ArcsChart_G
        /// counterpart.
        /// </summary>
        private ArcsChart chart = null;
        private ArcsChart_G chart_G = null;
        private static Dictionary<String, byte[]> AddmyList = new Dictionary<String, byte[]>();

        /// <summary>
        /// Raster of the ArcsChart_G chart, one byte per pixel with rows back to back, held per
        /// instance.
        /// </summary>
        private byte[] ImageArray1 = null;
        /// <summary>
        /// Raster for the ArcsChart path; it is static, so the chart opened last feeds Get8BitLine
        /// for all instances on that path.
        /// </summary>
        private static byte[] ImageArray = null;
        /// <summary>
        /// Chart path without its extension, set on the ArcsChart path of Open; its position in
        /// HelperClass.basePathList is the index into matrix and entryMatrix.
        /// </summary>
        private string name; 
        /// <summary>
        /// Palette built by the first GetPalette call on the ArcsChart path and returned on later
        /// calls.
        /// </summary>
        private static uint[] cachedPalette;
        private static byte[] castin20;
        private static byte[] castin245;
        private static byte[] castin2;
        private static bool c2;
        private static bool c245;
        private static bool c20;
        private static Process[] processes;

        /// <summary>
        /// Static switch between the ArcsChart_G data (true) and the ArcsChart path with
        /// HelperClass caches (false); it starts false until an Open runs.
        /// </summary>
        private static bool UseChartG = false;

        /// <summary>
        /// Starts closed with an empty path and four-element corner arrays, one slot per corner,
        /// matching vertexCount; Open fills them in.
        /// </summary>
        public ArcsDisplayChart()
        {
            m_Open = false;
            m_FileName = "";
            m_Lats = new double[4];		// Lat/Lons for chart border
            m_Lons = new double[4];		// Lat/Lons for chart border
            m_Xs = new int[4];			// Chart coordinate for border
            m_Ys = new int[4];			// Chart coordinate for border
        }

        //
        // Attributes
        //
        public string fileName
        {
            // Open builds the .ADM reader, the chart directory and the cache key from this path,
            // so it must be set first.
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public bool IsOpen
        {
            // Holds the result of the last Open and becomes false after Close.
            get { return m_Open; }
        }

        public string licensePath
        {
            get { return m_LicensePath; }
            set { m_LicensePath = value; }
        }

        public bool clipping
        {
            get { return m_Clipping; }
            set { m_Clipping = value; }
        }

        public bool IsARCSFile
        {
            get { return true; }
        }

        public int width
        {
            // Raster width in pixels as copied by Open; it is zero until an Open succeeds.
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }

        public int lastError
        {
            // Open reports failures through message boxes, while this code is always 0.
            get { return 0; }
        }

        public int projection
        {
            // Code that AnnexCodes maps from the .ADM projection name.
            get { return m_Projection; }
        }

        public string datumCode
        {
            get { return m_DatumCode; }
        }

        public double projectionLatitude
        {
            get { return m_projectionLatitude; }
        }

        public double projectionScaleFactor
        {
            // Fixed at 1.0 because the corner mapping used here is purely linear; rotation below
            // is fixed at 0.0 for the same reason.
            get { return 1.0; }
        }

        public double projectionLongitude
        {
            get { return m_projectionLongitude; }
        }

        public double projectionRotation
        {
            get { return 0.0; }
        }

        public int heightUnits
        {
            get { return m_HeightUnits; }
        }

        public int depthUnits
        {
            get { return m_DepthUnits; }
        }

        public int vertexCount
        {
            // Matches the four corners that GetVertexInfo writes.
            get { return 4; }
        }

        //
        // Methods
        //

        public bool Open(uint key)
        {
            // Because this flag is static, setting it here also steers the other methods of every
            // instance toward chart_G data.
            UseChartG = true;
            if (UseChartG == false)
            {
                bool success = false;

                    // Read the .ADM file corresponding to this chart
                    AdmFile admFile = new AdmFile(fileName);
                    // Chart path without its extension. It is used as the key into the HelperClass
                    // lists and into Zennoren.Total.
                    string s1 = fileName.Substring(0, fileName.LastIndexOf("."));

                    // If the read fails, a message box is shown and Open returns false, leaving
                    // the earlier size and corner fields as they were.
                    if (admFile.Read())
                    {

                        // Chart data folder, made of the .ADM file's directory plus its
                        // BaseChartNumber; for example, Charts\x.adm with base number 1234 gives
                        // Charts\1234.
                        string chartDir = System.IO.Path.GetDirectoryName(fileName) + @"\" + admFile.BaseChartNumber;
                        name = s1;

                        // Create a chart
                        chart = ArcsChart.Fetch();

                    
                        // Dongle flags already set by the loader take precedence; the probe below
                        // runs only when both of them are false.
                        KeyPass_New = ARCSLoaderForPelvoLio.GMARCSBase.keyPass_newDongle;
                        KeyPass_Old = ARCSLoaderForPelvoLio.GMARCSBase.keyPass_oldDongle;


                        if (KeyPass_New == false && KeyPass_Old == false)
                        {
                            // The old dongle is probed first, and the new one only if the old one
                            // was not found. Because the results are static, this probing repeats
                            // on each Open until one probe succeeds.
                            if(KeyPass_Old1  == false && KeyPass_New1 == false)
                            { KeyPass_Old1 = ArcsForGisLicense_old.customCheckDongleConnected(); }
                            if (KeyPass_Old1 == false && KeyPass_New1 == false)
                            { KeyPass_New1 = NewDongle.customCheckDongleConnected(); }

                            // OpenSubKey returns null when the key does not exist; the key is
                            // opened only to test whether it is there.
                            var KeyTest = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"AppCache");

                            // With no AppCache key under HKCU, the raster comes from Zennoren.Total
                            // or the already loaded ArcsDataInfo.Raster, and the chart is not
                            // recreated.
                            if (KeyTest == null)
                            {
                                // Makes Get8BitLine hand out rows already cached in
                                // HelperClass.matrix instead of copying them from ImageArray.
                                aw = true;

                                if (KeyTest == null)
                                {
                                    // If no raster is stored for this path, ArcsDataInfo.Raster
                                    // keeps whichever chart was loaded last.
                                    if (Zennoren.Total.ContainsKey(s1))
                                    {
                                        ArcsDataInfo.Raster = Zennoren.Total[s1];
                                    }
                                    ImageArray = ArcsDataInfo.Raster.RasterMem;
                                    m_Projection = AnnexCodes.FetchSingleton().GetCodeFromProjection(admFile.Projection);
                                    m_DatumCode = admFile.DatumCode;
                                    m_DepthUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.DepthUnits);
                                    m_HeightUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.HeightUnits);

                                    m_Width = ArcsDataInfo.Raster.Width;
                                    m_Height = ArcsDataInfo.Raster.Height;

                                    // GetEntryForChart indexes HelperClass.entryMatrix by the
                                    // position of name in basePathList, so this path relies on
                                    // name having been registered by an earlier Open that created
                                    // the chart.
                                    ArcsDisplayDataEntry entry = GetEntryForChart(admFile.ChartNumber);
                                    GeometryHelper.RectBounds bnds = GeometryHelper.GetBounds(entry);

                                    // Corners go clockwise from the top-left: 0 is top-left, 1
                                    // top-right, 2 bottom-right and 3 bottom-left. LatLonToPixel
                                    // and PixelToLatLon read only corners 0, 1 and 2.
                                    m_Lons[0] = bnds.Left; m_Lons[1] = bnds.Right;
                                    m_Lons[2] = bnds.Right; m_Lons[3] = bnds.Left;

                                    m_Lats[0] = bnds.Top; m_Lats[1] = bnds.Top;
                                    m_Lats[2] = bnds.Bottom; m_Lats[3] = bnds.Bottom;

                                    // Pixel corners span the whole raster; for 1000 by 800 pixels
                                    // they are (0,0), (1000,0), (1000,800) and (0,800).
                                    m_Xs[0] = 0; m_Xs[1] = m_Width;
                                    m_Xs[2] = m_Width; m_Xs[3] = 0;

                                    m_Ys[0] = 0; m_Ys[1] = 0;
                                    m_Ys[2] = m_Height; m_Ys[3] = m_Height;

                                    // The projection origin is reported as 0,0 for every chart.
                                    m_projectionLatitude = 0;
                                    m_projectionLongitude = 0;

                                    success = true;
                                }
                            }
                            else
                            {
                                // Makes Get8BitLine copy each row from ImageArray and store it in
                                // the path's HelperClass.matrix slot.
                                aw = false;

                                // Creates the chart from its folder with the probed dongle flags;
                                // on success the new raster is then read from ArcsDataInfo.Raster.
                                if (chart.Create(chartDir, admFile.PanelNo, admFile.SubPanelNo, true, null, true, true, KeyPass_New1, KeyPass_Old1))
                                {
                                    ImageArray = ArcsDataInfo.Raster.RasterMem;
                                    m_Projection = AnnexCodes.FetchSingleton().GetCodeFromProjection(admFile.Projection);
                                    m_DatumCode = admFile.DatumCode;
                                    m_DepthUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.DepthUnits);
                                    m_HeightUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.HeightUnits);

                                    m_Width = ArcsDataInfo.Raster.Width;
                                    m_Height = ArcsDataInfo.Raster.Height;

                                    // Registers the path once, together with the height just
                                    // stored in m_Height, so basePathList and heightList stay
                                    // index-aligned. This has to happen before GetEntryForChart,
                                    // which looks the path up by index.
                                    if (HelperClass.basePathList.Contains(s1) == false)
                                    {
                                        HelperClass.heightList.Add(height);
                                        HelperClass.basePathList.Add(s1);
                                    }
                                    

                                    ArcsDisplayDataEntry entry = GetEntryForChart(admFile.ChartNumber);
                                    GeometryHelper.RectBounds bnds = GeometryHelper.GetBounds(entry);

                                    m_Lons[0] = bnds.Left; m_Lons[1] = bnds.Right;
                                    m_Lons[2] = bnds.Right; m_Lons[3] = bnds.Left;

                                    m_Lats[0] = bnds.Top; m_Lats[1] = bnds.Top;
                                    m_Lats[2] = bnds.Bottom; m_Lats[3] = bnds.Bottom;

                                    m_Xs[0] = 0; m_Xs[1] = m_Width;
                                    m_Xs[2] = m_Width; m_Xs[3] = 0;

                                    m_Ys[0] = 0; m_Ys[1] = 0;
                                    m_Ys[2] = m_Height; m_Ys[3] = m_Height;

                                    m_projectionLatitude = 0;
                                    m_projectionLongitude = 0;

                                    success = true;
                                }
                                else
                                {
                                    MessageBox.Show("Failed to Create Chart");
                                    success = false;
                            }
                            }

                        }
                        else
                        {
                            // With dongle flags from the loader, the chart is created directly,
                            // without the AppCache test and without registering the path in
                            // HelperClass.
                            if (chart.Create(chartDir, admFile.PanelNo, admFile.SubPanelNo, true, null, true, true, KeyPass_New, KeyPass_Old))
                            {
                                ImageArray = ArcsDataInfo.Raster.RasterMem;
                                m_Projection = AnnexCodes.FetchSingleton().GetCodeFromProjection(admFile.Projection);
                                m_DatumCode = admFile.DatumCode;
                                m_DepthUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.DepthUnits);
                                m_HeightUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.HeightUnits);

                                m_Width = ArcsDataInfo.Raster.Width;
                                m_Height = ArcsDataInfo.Raster.Height;

                                ArcsDisplayDataEntry entry = GetEntryForChart(admFile.ChartNumber);
                                GeometryHelper.RectBounds bnds = GeometryHelper.GetBounds(entry);

                                m_Lons[0] = bnds.Left; m_Lons[1] = bnds.Right;
                                m_Lons[2] = bnds.Right; m_Lons[3] = bnds.Left;

                                m_Lats[0] = bnds.Top; m_Lats[1] = bnds.Top;
                                m_Lats[2] = bnds.Bottom; m_Lats[3] = bnds.Bottom;

                                m_Xs[0] = 0; m_Xs[1] = m_Width;
                                m_Xs[2] = m_Width; m_Xs[3] = 0;

                                m_Ys[0] = 0; m_Ys[1] = 0;
                                m_Ys[2] = m_Height; m_Ys[3] = m_Height;

                                m_projectionLatitude = 0;
                                m_projectionLongitude = 0;

                                success = true;
                            }
                            else
                            {
                                MessageBox.Show("Failed to Create Chart");
                                success = false;
                            }
                        }


                    }
                    else
                    {

                        MessageBox.Show("Failed to read ADM file");
                        success = false;
                    }
                m_Open = success;
                return m_Open;
            }
            else
            {
                // ArcsChart_G path: same steps as above, but the raster is taken from chart_G and
                // kept per instance.
                bool success = false;

                    // Read the .ADM file corresponding to this chart
                    AdmFile admFile = new AdmFile(fileName);
                    if (admFile.Read())
                    {
                        string chartDir = System.IO.Path.GetDirectoryName(fileName) + @"\" + admFile.BaseChartNumber;

                        // Create a chart
                        chart_G = ArcsChart_G.Fetch();

                        // As on the other path, loader flags are used when either one is set;
                        // otherwise the dongles are probed.
                        KeyPass_New = ARCSLoaderForPelvoLio.GMARCSBase.keyPass_newDongle;
                        KeyPass_Old = ARCSLoaderForPelvoLio.GMARCSBase.keyPass_oldDongle;

                        if (KeyPass_New == false && KeyPass_Old == false)
                        {
                            if (KeyPass_Old1 == false && KeyPass_New1 == false)
                            {
                                // Here a detected dongle is also initialised through GMARCSBase
                                // straight away, and later Opens skip both the probe and the
                                // initialisation.
                                KeyPass_Old1 = ArcsForGisLicense_old.customCheckDongleConnected();
                                if (KeyPass_Old1)
                                {
                                    GMARCSBase.OldHardwareKeyInitialization(KeyPass_Old1);
                                }
                            }
                            if (KeyPass_Old1 == false && KeyPass_New1 == false)
                            {
                                KeyPass_New1 = NewDongle.customCheckDongleConnected();
                                if (KeyPass_New1)
                                {
                                    GMARCSBase.NewHardwareKeyInitialization(KeyPass_New1);
                                }
                            }

                        // Create gets the probed flags; only when it succeeds are the raster, size
                        // and codes taken from chart_G.ArcsDataInfo_G.
                        if (chart_G.Create(chartDir, admFile.PanelNo, admFile.SubPanelNo, true, null, true, true, KeyPass_New1, KeyPass_Old1))
                        {
                            // Rows for Get8BitLine on this path come from this per-instance field,
                            // not from the static ImageArray.
                            ImageArray1 = chart_G.ArcsDataInfo_G.Raster.RasterMem;
                            m_Projection = AnnexCodes.FetchSingleton().GetCodeFromProjection(admFile.Projection);
                            m_DatumCode = admFile.DatumCode;
                            m_DepthUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.DepthUnits);
                            m_HeightUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.HeightUnits);

                            m_Width = chart_G.ArcsDataInfo_G.Raster.Width;
                            m_Height = chart_G.ArcsDataInfo_G.Raster.Height;

                            ArcsDisplayDataEntry entry = GetEntryForChart(admFile.ChartNumber);
                            GeometryHelper.RectBounds bnds = GeometryHelper.GetBounds(entry);

                            m_Lons[0] = bnds.Left; m_Lons[1] = bnds.Right;
                            m_Lons[2] = bnds.Right; m_Lons[3] = bnds.Left;

                            m_Lats[0] = bnds.Top; m_Lats[1] = bnds.Top;
                            m_Lats[2] = bnds.Bottom; m_Lats[3] = bnds.Bottom;

                            m_Xs[0] = 0; m_Xs[1] = m_Width;
                            m_Xs[2] = m_Width; m_Xs[3] = 0;

                            m_Ys[0] = 0; m_Ys[1] = 0;
                            m_Ys[2] = m_Height; m_Ys[3] = m_Height;

                            m_projectionLatitude = 0;
                            m_projectionLongitude = 0;

                            success = true;
                        }
                        else
                        {
                            MessageBox.Show("Failed to Create Chart");
                            success = false;
                        }

                    }
                    else
                    {
                        // Dongle flags from the loader skip the probe and go straight to Create.
                        if (chart_G.Create(chartDir, admFile.PanelNo, admFile.SubPanelNo, true, null, true, true, KeyPass_New, KeyPass_Old))
                        {
                            ImageArray1 = chart_G.ArcsDataInfo_G.Raster.RasterMem;
                            m_Projection = AnnexCodes.FetchSingleton().GetCodeFromProjection(admFile.Projection);
                            m_DatumCode = admFile.DatumCode;
                            m_DepthUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.DepthUnits);
                            m_HeightUnits = AnnexCodes.FetchSingleton().GetCodeFromUnits(admFile.HeightUnits);

                            m_Width = chart_G.ArcsDataInfo_G.Raster.Width;
                            m_Height = chart_G.ArcsDataInfo_G.Raster.Height;

                            ArcsDisplayDataEntry entry = GetEntryForChart(admFile.ChartNumber);
                            GeometryHelper.RectBounds bnds = GeometryHelper.GetBounds(entry);

                            m_Lons[0] = bnds.Left; m_Lons[1] = bnds.Right;
                            m_Lons[2] = bnds.Right; m_Lons[3] = bnds.Left;

                            m_Lats[0] = bnds.Top; m_Lats[1] = bnds.Top;
                            m_Lats[2] = bnds.Bottom; m_Lats[3] = bnds.Bottom;

                            m_Xs[0] = 0; m_Xs[1] = m_Width;
                            m_Xs[2] = m_Width; m_Xs[3] = 0;

                            m_Ys[0] = 0; m_Ys[1] = 0;
                            m_Ys[2] = m_Height; m_Ys[3] = m_Height;

                            m_projectionLatitude = 0;
                            m_projectionLongitude = 0;

                            success = true;
                        }
                        else
                        {
                            MessageBox.Show("Failed to Create Chart");
                            success = false;
                        }
                        }
                    }
                    else
                    {

                        MessageBox.Show("Failed to read ADM file");
                        success = false;
                    }
                // IsOpen reports this result, so a failed Open also leaves the instance marked
                // closed.
                m_Open = success;
                return m_Open;
            }
        }

        /// <summary>
        /// Only clears IsOpen; the chart objects and raster references stay in place, so width,
        /// height and corners keep their last values.
        /// </summary>
        public bool Close(uint key)
        {
            m_Open = false;
            // Not really implemented
            return true;
        }

        /// <summary>
        /// Fills pLinebuf with bufsize palette indices from row lineno, starting at column offset.
        /// It returns false only when lineno or offset lies outside the raster, and true otherwise,
        /// even when nothing was written.
        /// </summary>
        public bool Get8BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key)
        {
            if (UseChartG == false)
            {
                // Both Max and the last-element lookup need HelperClass.heightList to hold at
                // least one entry; on an empty list these lines throw.
                int maxHeight = HelperClass.heightList.Max();  
                int key1 = HelperClass.heightList[HelperClass.heightList.Count -1];
                if ((lineno >= height) || (lineno < 0) || (offset >= width) || (offset < 0))
                {
                    return false;
                }

                // Rows come from the cache filled by earlier aw-false reads of the same path. The
                // caller's buffer reference is replaced by the cached array rather than filled in.
                if (aw == true)
                {
                    if (HelperClass.basePathList.Contains(name))
                    {
                        pLinebuf = HelperClass.matrix[HelperClass.basePathList.IndexOf(name)][lineno];
                    }
                }
                if (aw == false)
                {
                    // Find begining of the requested line
                    if (HelperClass.basePathList.Contains(name))
                    {
                        // One byte per pixel with rows stored back to back; for example, width
                        // 1000, lineno 3 and offset 10 start at byte 3010.
                        int startOfLine = (width * lineno) + offset;

                        // Copy the requested line
                        for (int i = 0; i < bufsize; i++)
                        {
                            pLinebuf[i] = ImageArray[startOfLine + i];
                        }

                        // The path's dictionary is created on first use, and each line number is
                        // stored only once, so later cached reads of that line return the first
                        // buffer saved.
                        if (HelperClass.matrix[HelperClass.basePathList.IndexOf(name)] == null)
                        {
                            HelperClass.matrix[HelperClass.basePathList.IndexOf(name)] = new Dictionary<int, byte[]>();
                        }

                        if (HelperClass.matrix[HelperClass.basePathList.IndexOf(name)].ContainsKey(lineno) == false)
                        {
                            HelperClass.matrix[HelperClass.basePathList.IndexOf(name)].Add(lineno, pLinebuf);
                        }
                    }
                }
            }
            
            else
            {

                // ArcsChart_G path: same bounds rule and addressing, reading from this instance's
                // ImageArray1 with no caching.
                if ((lineno >= height) || (lineno < 0) || (offset >= width) || (offset < 0))
                {
                    return false;
                }
                // Find begining of the requested line
                int startOfLine = (width * lineno) + offset;

                // Copy the requested line
                for (int i = 0; i < bufsize; i++)
                {
                    pLinebuf[i] = ImageArray1[startOfLine + i];
                }
            }
            return true;
        }
        
        /// <summary>
        /// Ignores offset and lineno and fills bufsize pixels of three bytes each with the pattern
        /// 255, 0, 0; for example, bufsize 4 writes 12 bytes.
        /// </summary>
        public bool Get24BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key)
        {
            // Not implemented
            byte[] color = new byte[] { 255, 0, 0 }; // The color is blue
            int i = 0;
            bufsize = bufsize * 3;
            while (i < bufsize)
            {
                pLinebuf[i] = color[i % 3];
                ++i;
            }
            return true;
        }

        /// <summary>
        /// Works like Get24BitLine but with four bytes per pixel and the pattern 255, 255, 0, 255;
        /// for example, bufsize 2 writes 8 bytes.
        /// </summary>
        public bool Get32BitLine(int offset, int lineno, ref byte[] pLinebuf, int bufsize, uint key)
        {
            // Not implemented
            byte[] color = new byte[] { 255, 255, 0, 255 };
            int i = 0;
            bufsize = bufsize * 4;
            while (i < bufsize)
            {
                pLinebuf[i] = color[i % 4];
                ++i;
            }
            return true;
        }

        /// <summary>
        /// Writes 256 colour entries, so pLinebuf must hold at least 256 elements.
        /// </summary>
        public void GetPalette(ref uint[] pLinebuf, uint key)
        {
            if (UseChartG == false)
            {

                // Convert S-57 Rgb into Win32 color      
                if (cachedPalette == null)
                {
                    for (int i = 0; i <= 255; ++i)
                    {

                        // Blue goes into Color's red slot and red into its blue slot. ToWin32 then
                        // packs R, G and B into the low, middle and high bytes. So raster red 10,
                        // green 20, blue 30 becomes 0x000A141E, with the raster red ending up in
                        // the high byte.
                        Color color = Color.FromArgb(255, ArcsDataInfo.Raster.Rgb[i].Blue,
                           ArcsDataInfo.Raster.Rgb[i].Green, ArcsDataInfo.Raster.Rgb[i].Red);
                        pLinebuf[i] = (uint)ColorTranslator.ToWin32(color);
                    }
                    // The filled array becomes the static cache; later calls in this branch on any
                    // instance get it back instead of a fresh conversion.
                    cachedPalette = pLinebuf;
                }
                else
                {
                    // Replaces the caller's array reference rather than copying into it.
                    pLinebuf = cachedPalette;
                }
            }
            else
            {
                // The ArcsChart_G path converts from this instance's chart on every call, with the
                // same channel swap.
                for (int i = 0; i <= 255; ++i)
                {
                    Color color = Color.FromArgb(255, chart_G.ArcsDataInfo_G.Raster.Rgb[i].Blue,
                        chart_G.ArcsDataInfo_G.Raster.Rgb[i].Green, chart_G.ArcsDataInfo_G.Raster.Rgb[i].Red);
                    pLinebuf[i] = (uint)ColorTranslator.ToWin32(color);
                }
            }
        }

        /// <summary>
        /// Copies all four corners into the caller's arrays, each of which must hold at least four
        /// elements, in the clockwise order that Open uses.
        /// </summary>
        public void GetVertexInfo(int count, ref double[] pLatitude, ref double[] pLongitude,
                      ref int[] pRasterX, ref int[] pRasterY, uint key)
        {
            if (count > 4)
                count = 4;
            if (count < 0)
                count = 0;

            pLatitude[0] = m_Lats[0];
            pLatitude[1] = m_Lats[1];
            pLatitude[2] = m_Lats[2];
            pLatitude[3] = m_Lats[3];
            pLongitude[0] = m_Lons[0];
            pLongitude[1] = m_Lons[1];
            pLongitude[2] = m_Lons[2];
            pLongitude[3] = m_Lons[3];
            pRasterX[0] = m_Xs[0];
            pRasterX[1] = m_Xs[1];
            pRasterX[2] = m_Xs[2];
            pRasterX[3] = m_Xs[3];
            pRasterY[0] = m_Ys[0];
            pRasterY[1] = m_Ys[1];
            pRasterY[2] = m_Ys[2];
            pRasterY[3] = m_Ys[3];
        }

        /// <summary>
        /// Maps linearly from corner 0 toward corner 2 for latitude and corner 1 for longitude,
        /// then adds .5 and truncates toward zero. For example, top 51, bottom 50, height 800 and
        /// latitude 50.5 give 0.5 * 800 + .5 = 400.5, so y is 400. Left -2, right 0, width 1000 and
        /// longitude -1.5 give x = 250.
        /// </summary>
        public void LatLonToPixel(double latitude, double longitude, ref int pRasterX,
            ref int pRasterY, uint key)
        {
            pRasterY = (int)(((latitude - m_Lats[0]) / (m_Lats[2] - m_Lats[0])) * (m_Ys[2]) + .5);
            pRasterX = (int)(((longitude - m_Lons[0]) / (m_Lons[1] - m_Lons[0])) * (m_Xs[2]) + .5);
        }

        /// <summary>
        /// Inverse of LatLonToPixel, without rounding; for example, y 400 gives 400 * (50 - 51) /
        /// 800 + 51 = 50.5. The outputs are written only when UseChartG is true, yet true is
        /// returned either way.
        /// </summary>
        public bool PixelToLatLon(int rasterX, int rasterY, ref double pLatitude,
            ref double pLongitude, uint key)
        {
            if (UseChartG == true)
            {
                pLatitude = (rasterY) * ((m_Lats[2] - m_Lats[0]) / m_Ys[2]) + m_Lats[0];
                pLongitude = (rasterX) * ((m_Lons[2] - m_Lons[0]) / m_Xs[2]) + m_Lons[0];
            }
            return true;
        }

        /// <summary>
        /// Returns the installed-chart record whose Chart equals sChartNo and also keeps it in
        /// oEntry; List.Find yields null when no record matches.
        /// </summary>
        private ArcsDisplayDataEntry GetEntryForChart(string sChartNo)
        {
            if (UseChartG == true)
            {
                // Searches the full installed list on every call, with no caching.
                InstalledChartData instData = InstalledChartData.Fetch();
                oEntry = instData.FullInstalledList.Find(x => x.Chart == sChartNo);
            }
            else
            {
            // entryList is shared by all paths, while entryMatrix has one slot per path index. A
            // new chart number gets a fresh dictionary in the current path's slot, replacing any
            // earlier one; a known number is read back from that slot.
            if (HelperClass.entryList.Contains(sChartNo) == false)
            {
                InstalledChartData instData = InstalledChartData.Fetch();
                 oEntry = instData.FullInstalledList.Find(x => x.Chart == sChartNo);
                HelperClass.entryMatrix[HelperClass.basePathList.IndexOf(name)] = new Dictionary<string, ArcsDisplayDataEntry>();

                HelperClass.entryMatrix[HelperClass.basePathList.IndexOf(name)].Add(sChartNo, oEntry);
                HelperClass.entryList.Add(sChartNo);
            }
            else
            {
                oEntry = HelperClass.entryMatrix[HelperClass.basePathList.IndexOf(name)][sChartNo];

            }
            }
            return oEntry;
        }

        //
        // Member variables
        //

        private int m_Width;
        private int m_Height;
        /// <summary>
        /// Projection and unit codes mapped by AnnexCodes from the .ADM values and read by the
        /// public properties.
        /// </summary>
        private int m_Projection;
        private string m_DatumCode;
        private int m_HeightUnits;
        private int m_DepthUnits;
        private double m_projectionLatitude;
        private double m_projectionLongitude;
        private static bool Install = false;
        private double[] m_Lats;		// Lat/Lons for chart border
        private double[] m_Lons;		// Lat/Lons for chart border
        private int[] m_Xs;			// Chart coordinate for border
        private int[] m_Ys;			// Chart coordinate for border
        private string m_FileName;
        private string m_LicensePath;
        private bool m_Open;
        private bool m_Clipping;
        /// <summary>
        /// Last record found by GetEntryForChart.
        /// </summary>
        private ArcsDisplayDataEntry oEntry;
    }
}
