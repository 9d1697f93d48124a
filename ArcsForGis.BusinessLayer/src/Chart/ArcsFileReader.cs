using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Cipher;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class ArcsFileReader
    {
        private static ArcsFileReader _arcsFile = null;
        /// <summary>
        /// Returns one shared instance, created on the first call. The public constructor still
        /// allows separate instances besides this one.
        /// </summary>
        public static ArcsFileReader FetchSingleton()
        {
            if (_arcsFile == null)
            {
                _arcsFile = new ArcsFileReader();
            }
            return _arcsFile;
        }

        public ArcsFileReader()
        {
          
        }

        #region file methods

        internal bool ReadNavigatorPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return ReadPermitFileData(fileName, permitMap, PermitType.NavigatorPermit, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
        }
        internal bool ReadSkipperPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return ReadPermitFileData(fileName, permitMap, PermitType.SkipperPermit, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
        }
        /// <summary>
        /// Parses each line of the permit file as a permit of the given type. Each permit that
        /// passes CheckPermitValidity is added to permitMap, keyed by chart. Returns true if at
        /// least one permit was added. When neither hardware-key flag is set, nothing is read and
        /// false is returned. When both flags are set, the file is read twice. permitMap.Add throws
        /// ArgumentException for a chart already present, including one added by the earlier pass.
        /// </summary>
        private bool ReadPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap, PermitType permitType, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            bool bRetVal = false;
            if (nEWHardwarekeyFound)
            {
                if (bUseHardwareKey)
                {
                    PermitInfo permitInfo = null;
                    string[] data = File.ReadAllLines(fileName);
                    if (data.Length != 0)
                    {
                        foreach (var str in data)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    permitInfo = NavigatorPermitInfo.FetchAndRead(str.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    permitInfo = SkipperPermitInfo.FetchAndRead(str.Trim());
                                    break;
                            }
                            if (permitInfo.CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(permitInfo.Chart, permitInfo);
                                bRetVal = true;
                            }
                        }
                    }
                }
                else
                {
                    PermitInfo permitInfo = null;
                    string[] data = File.ReadAllLines(fileName);
                    if (data.Length != 0)
                    {
                        foreach (var str in data)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    permitInfo = NavigatorPermitInfo.FetchAndRead(str.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    permitInfo = SkipperPermitInfo.FetchAndRead(str.Trim());
                                    break;
                            }
                            if (permitInfo.CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(permitInfo.Chart, permitInfo);
                                bRetVal = true;
                            }
                        }
                    }
                }
            }          

            if (oLDHardwareKeyFound)
            {
                if (bUseHardwareKey)
                {
                    PermitInfo permitInfo = null;
                    string[] data = File.ReadAllLines(fileName);
                    if (data.Length != 0)
                    {
                        foreach (var str in data)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    permitInfo = NavigatorPermitInfo.FetchAndRead(str.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    permitInfo = SkipperPermitInfo.FetchAndRead(str.Trim());
                                    break;
                            }
                            if (permitInfo.CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(permitInfo.Chart, permitInfo);
                                bRetVal = true;
                            }
                        }
                    }
                }
                else
                {
                    PermitInfo permitInfo = null;
                    string[] data = File.ReadAllLines(fileName);
                    if (data.Length != 0)
                    {
                        foreach (var str in data)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    permitInfo = NavigatorPermitInfo.FetchAndRead(str.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    permitInfo = SkipperPermitInfo.FetchAndRead(str.Trim());
                                    break;
                            }
                            if (permitInfo.CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(permitInfo.Chart, permitInfo);
                                bRetVal = true;
                            }
                        }
                    }
                }
            }
            return bRetVal;
        }
        #endregion file methods
        /// <summary>
        /// cdv is replaced only when the file exists. Otherwise the caller's value is kept and
        /// false is returned.
        /// </summary>
        internal bool ReadCdvFileData(string fileName, ref CdvInfo cdv)
        {
            bool bRetVal = false;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                cdv = CdvInfo.Create(data, fileInfo.Length);
                bRetVal = cdv.IsRead;
            }
            return bRetVal;
        }

        /// <summary>
        /// Reads packets back to back until the position reaches the file length. A packet that
        /// fails to read makes the result false without stopping the loop. The list keeps every
        /// packet that did read.
        /// </summary>
        internal bool ReadPtrFileData(string fileName, List<PacketInfo> packetList)
        {
            bool bRetVal = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                using (MemoryStream ms = new MemoryStream(data))
                {
                    while (ms.Position < fileInfo.Length)
                    {
                        var packetInfo = PacketInfo.FetchAndReadPacketData(ms);
                        Debug.Assert(packetInfo != null);
                        if (packetInfo != null)
                        {
                            packetList.Add(packetInfo);
                        }
                        else
                        {
                            bRetVal = false;
                        }
                    }
                }
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Fills the catalogue entry of each packet already in the list, all from the same file
        /// bytes. One failed entry gives false, but the rest are still read. A missing file leaves
        /// every packet untouched.
        /// </summary>
        internal bool ReadCatFileData(string fileName, List<PacketInfo> packetList, bool readAll = true)
        {
            bool bRetVal = true;
            if (packetList == null)
            {
                throw new ArgumentNullException("packetList cannot be null!");
            }
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                foreach (PacketInfo item in packetList)
                {
                    if (!item.ReadCatEntry(data, readAll))
                    {
                        bRetVal = false;
                    }
                }
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        internal bool ReadHdrFileData(string fileName, PacketInfo packetInfo)
        {
            bool bRetVal = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                bRetVal = packetInfo.ReadHdrInfo(data);
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        /// <summary>
        /// hdrInfo is null whenever false is returned.
        /// </summary>
        internal bool ReadHdrFileData(string fileName, out HdrInfo hdrInfo)
        {
            bool bRetVal = true;
            hdrInfo = null;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                hdrInfo = HdrInfo.FetchAndRead(data);
                bRetVal = (hdrInfo != null);
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        /// <summary>
        /// The return value reflects only the index parse. A CRC mismatch is recorded as an error
        /// only when checkCrcs is set. crc is written whenever setCrc is set, even on a mismatch.
        /// </summary>
        internal bool ReadIndexFileData(String fileName, ArcsDataInfo dataInfo, ref uint crc, bool setCrc = false, bool checkCrcs = false)
        {
            bool bRetVal = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                bRetVal = dataInfo.ReadIndexChiData(data);

                if (checkCrcs || setCrc)
                {
                    // Only whole 8-byte blocks are checksummed. A 1,003-byte file gives 1,000.
                    uint calculatedCrc = this.CheckCRC(data, data.Length - (data.Length % 8));
                    if (calculatedCrc != dataInfo.IndexChi.IndexCrc)
                    {
                        if (checkCrcs)
                        {
                            // Needs dataInfo.Packet.HdrInfo to be loaded.
                            MessageRecorder.RecordError(String.Format("CRC check error for chart {0}\nReload from chart CD.", dataInfo.Packet.HdrInfo.RecordInfo.ChartNo));
                        }
                    }
                    if (setCrc)
                    {
                        crc = calculatedCrc;
                    }
                }
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        internal bool ReadPaletteFileData(string fileName, ArcsDataInfo dataInfo)
        {
            bool bRetVal = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                bRetVal = dataInfo.ReadPaletteData(data);
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

       


        /// <summary>
        /// There are no out parameters because layoutInfo entry will contain the data
        /// </summary>
        /// <param name="basePath">Path excluding filename and dot</param>
        /// <param name="packetInfo">Reference to parent packetinfo to store layoutinfo</param>
        /// <param name="planIdx">Plan number</param>
        /// <param name="addExtraPoint">True by default</param>
        internal bool ReadPanFileData(string basePath, PacketInfo packetInfo, short planIdx, bool addExtraPoint = true)
        {
            // Both the .Pnn and the .Nnn file must exist. planIdx is padded to two digits, so
            // basePath "chart" with plan 3 reads chart.P03 and chart.N03.
            bool bRetVal = true;
            string panFileName = String.Format("{0}.P{1:00}", basePath, planIdx);
            string panNFileName = String.Format("{0}.N{1:00}", basePath, planIdx);
            FileInfo pFileInfo = new FileInfo(panFileName);
            FileInfo nFileInfo = new FileInfo(panNFileName);
            if (pFileInfo.Exists && nFileInfo.Exists)
            {
                byte[] pData = File.ReadAllBytes(panFileName);
                byte[] nData = File.ReadAllBytes(panNFileName);
                LayoutInfo layoutInfo = LayoutInfo.FetchAndRead(pData, nData, planIdx,packetInfo,addExtraPoint);
                if (layoutInfo != null)
                {

                    packetInfo.LayoutInfoList.Add(layoutInfo);

                    // Further sub-panel records follow the first one in the .P data. Each starts
                    // where the previous one ended, so nStrt advances by each HcrfRecordLength. A
                    // sub-panel that fails leaves nStrt unchanged.
                    if (layoutInfo.Panel.PanelGeneralInfo.TotalNumberOfSubPanels > 1)
                    {
                        layoutInfo.SubPanelNumber = 0; //subpanel number for first panel
                        int nStrt = layoutInfo.Panel.HcrfRecordLength;
                        for (short i = 1; i < layoutInfo.Panel.PanelGeneralInfo.TotalNumberOfSubPanels; i++)
                        {
                            LayoutInfo subLayoutInfo = LayoutInfo.FetchAndReadSubPanel(pData, nStrt, layoutInfo.ArcsNotesList, 
                                layoutInfo.Panel.RecordInfo, packetInfo, planIdx, i, addExtraPoint);
                            if (subLayoutInfo != null)
                            {
                                nStrt += subLayoutInfo.Panel.HcrfRecordLength;
                                packetInfo.LayoutInfoList.Add(subLayoutInfo);
                            }
                            else
                            {
                                bRetVal = false;
                            }
                        }
                        // The records should exactly cover the .P file. This is checked in debug
                        // builds only.
                        Debug.Assert(nStrt == pData.Length);
                    }
                }
                else
                {
                    bRetVal = false;
                }
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        #region chr file reader
        /// <summary>
        /// Decodes every indexed tile into the shared static ArcsDataInfo.Raster. Palette and index
        /// data must be loaded first. The raster is created only while Raster is null; otherwise
        /// tiles are drawn onto the existing image. With a matching layout, only tiles inside the
        /// panel's tile range are copied. Without one, the whole chart is drawn. A CRC mismatch is
        /// only recorded; the method still returns true.
        /// </summary>
        internal bool ReadChrFileData(string fileName, ArcsDataInfo dataInfo, int panelNo, int subPanelNo, bool checkCrcs)
        {
            #region data look up methods

            if (dataInfo.Palette == null)
            {
                return false;
            }
            if (dataInfo.Palette.Data == null)
            {
                return false;
            }

            if (dataInfo.IndexChi == null)
            {
                return false;
            }

            if (dataInfo.IndexChi.Data == null)
            {
                return false;
            }
            #endregion data look up methods

            // Null when no layout has this panel and sub-panel number, which selects the
            // whole-chart path below.
            LayoutInfo layoutInfo = dataInfo.Packet.LayoutInfoList.Where(x => x.LayoutNo == panelNo && x.SubPanelNumber == subPanelNo).FirstOrDefault();

            FileInfo chiFileInfo = new FileInfo(fileName);
            if (!chiFileInfo.Exists)
            {
                return false;
            }
            byte[] chiData = File.ReadAllBytes(fileName);
            // The last four bytes hold the stored CRC. BitConverter reads them in machine byte
            // order.
            if (chiData.Length < 4)
            {
                return false;
            }
            int nCrcOffset = chiData.Length;
            uint indexCrcValue = BitConverter.ToUInt32(chiData, nCrcOffset - 4);
            // Only the first palette record of type 0/1 supplies the colours for a new raster.
            foreach (PaletteDataInfo paletteDataInfo in dataInfo.Palette.Data)
            {
                if (paletteDataInfo.RecordType1 == 0x0 && paletteDataInfo.RecordType2 == 0x1)
                {
                    if (ArcsDataInfo.Raster == null)
                    {
                        if (layoutInfo != null)
                        {
                            // ProjectionParameter4 is parsed with the invariant culture, so the
                            // decimal point is read the same on any locale. Its absolute value is
                            // rounded by Convert.ToInt32 and then cast to short.
                            ArcsDataInfo.Raster = ChrInfo.FetchAndCreate(((short)(layoutInfo.Panel.RightPixel - layoutInfo.Panel.LeftPixel)), ((short)(layoutInfo.Panel.BottomPixel - layoutInfo.Panel.TopPixel)), 8,
                                                                         paletteDataInfo.p_rgb, (short)paletteDataInfo.NumEntries, (short)Math.Abs(Convert.ToInt32(double.Parse(layoutInfo.Panel.PanelGeneralInfo.ProjectionParameter4, CultureInfo.InvariantCulture))), indexCrcValue);
                            // _Name must contain a '.', or Substring throws. The raster is stored
                            // under the name without its last extension, only the first time that
                            // key appears.
                            string nm = Zennoren._Name;
                            string rasterKey = nm.Substring(0, nm.LastIndexOf("."));
                            if (!Zennoren.Total.ContainsKey(rasterKey))
                                Zennoren.Total.Add(rasterKey, ArcsDataInfo.Raster);
                        }
                        else
                        {
                            // Without a layout, each tile is 128 pixels: 10 x 8 tiles gives 1280 x
                            // 1024. The short cast wraps at 256 or more tiles.
                            ArcsDataInfo.Raster = ChrInfo.FetchAndCreate((short)(128 * dataInfo.Packet.HdrInfo.GeneralInfo.NumTilesX),
                                                                         (short)(128 * dataInfo.Packet.HdrInfo.GeneralInfo.NumTilesY), 8, paletteDataInfo.p_rgb, (short)paletteDataInfo.NumEntries, 0, indexCrcValue);
                        }
                        if (ArcsDataInfo.Raster == null)
                        {
                            return false;
                        }
                        break;
                    }
                }
            }

            // One tile is 128 x 128 bytes, one palette index per pixel. The buffer is reused, so
            // bytes a short tile stream leaves unwritten keep the previous tile's values.
            byte[] retrievedTile = new byte[16384];


            foreach (PaletteDataInfo paletteDataInfo in dataInfo.Palette.Data)
            {
                // Only the first 0xff record with subtype 2 or 4 is processed. Subtype 2 tiles are
                // decoded as stored; subtype 4 tiles are decrypted in place first.
                if (paletteDataInfo.RecordType1 == 0xff)
                {
                    if (paletteDataInfo.RecordType2 == 0x2)
                    {
                        foreach (IndexDataInfo indexDataInfo in dataInfo.IndexChi.Data)
                        {
                            this.ReadChrEntry(chiData, indexDataInfo.PositionOffset, paletteDataInfo, retrievedTile);
                            if (layoutInfo != null)
                            {
                                if (indexDataInfo.XValue >= layoutInfo.Panel.LeftTile && indexDataInfo.XValue <= layoutInfo.Panel.RightTile
                                     && indexDataInfo.YValue >= layoutInfo.Panel.TopTile && indexDataInfo.YValue <= layoutInfo.Panel.BottomTile)
                                {
                                    ArcsDataInfo.Raster.CopyPanelTile((short)indexDataInfo.XValue, (short)indexDataInfo.YValue, retrievedTile, layoutInfo.Panel);
                                }
                            }
                            else
                            {
                                ArcsDataInfo.Raster.CopyTile((short)indexDataInfo.XValue, (short)indexDataInfo.YValue, retrievedTile, 0);
                            }
                        }
                        break;
                    }
                    else if (paletteDataInfo.RecordType2 == 0x4)
                    {
                        foreach (IndexDataInfo indexDataInfo in dataInfo.IndexChi.Data)
                        {
                            // Chart number and protection code are each left-aligned and
                            // space-padded to 8 characters. They are followed by "CHR" and the
                            // tile X and Y as single characters. Chart "1234" with code "AB" gives
                            // "1234    AB      CHR" plus those two characters.
                            string DecodeStr = string.Format("{0,-8}{1,-8}CHR{2}{3}",
                                                              dataInfo.Packet.HdrInfo.RecordInfo.ChartNo,
                                                              dataInfo.Packet.HdrInfo.ProtectionControlCode,
                                                              (char)indexDataInfo.XValue,
                                                              (char)indexDataInfo.YValue);
                            Decryption decryptor = new Decryption();
                            byte[] DecodeByte = DecodeStr.ConvertToByteArray(0, DecodeStr.Length);
                            byte[] DecodedStr = new byte[6];
                            decryptor.Ahf(DecodeByte, DecodedStr, DecodeStr.Length);

                            // This rewrites the tile bytes inside chiData. ReadChrEntry must run
                            // after it, and the later CRC covers the rewritten buffer.
                            decryptor.Cda(chiData, (int)indexDataInfo.PositionOffset, indexDataInfo.TileLength, DecodedStr, dataInfo.Packet.ChartKey, 4);

                            this.ReadChrEntry(chiData, indexDataInfo.PositionOffset, paletteDataInfo, retrievedTile);
                            if (layoutInfo != null)
                            {
                                if (indexDataInfo.XValue >= layoutInfo.Panel.LeftTile && indexDataInfo.XValue <= layoutInfo.Panel.RightTile
                                     && indexDataInfo.YValue >= layoutInfo.Panel.TopTile && indexDataInfo.YValue <= layoutInfo.Panel.BottomTile)
                                {
                                    ArcsDataInfo.Raster.CopyPanelTile((short)indexDataInfo.XValue, (short)indexDataInfo.YValue, retrievedTile, layoutInfo.Panel);
                                }
                            }
                            else
                            {
                                ArcsDataInfo.Raster.CopyTile((short)indexDataInfo.XValue, (short)indexDataInfo.YValue, retrievedTile, 0);
                            }
                        }
                        break;
                    }
                }
            }

            if (layoutInfo != null)
            {
                ArcsDataInfo.Raster.BlankOutAreas(dataInfo.Packet, panelNo, subPanelNo);
            }
            else
            {
                ArcsDataInfo.Raster.ClearEdges(); //There may not be a legend clear it for later use
            }
            ArcsDataInfo.Raster.CopyTemptoProperRaster(layoutInfo);

            
            // RasterCrc holds the stored CRC of the file that created the raster. That is this
            // file only when Raster was null on entry.
            if (checkCrcs)
            {
                uint calculatedCrc = this.CheckCRC(chiData, nCrcOffset - (nCrcOffset % 8));
                if (calculatedCrc != ArcsDataInfo.Raster.RasterCrc)
                {
                    MessageRecorder.RecordError(String.Format("CRC check error for chart {0}\nReload from chart CD.", dataInfo.Packet.HdrInfo.RecordInfo.ChartNo));
                }
            }
            return true;
        }
        /// <summary>
        /// Decodes one run-length encoded tile from the chr data into the tile buffer
        /// </summary>
        /// <param name="b">The chr data byte array from which to extract the bitmap</param>
        /// <param name="offset">The position in chrdata to start extracting</param>
        /// <param name="pal">the palette info to apply to the extracted bits</param>
        /// <param name="tile">a 16384 byte buffer receiving the decoded tile</param>
        private void ReadChrEntry(byte[] b, uint offset, PaletteDataInfo pal, byte[] tile)
        {
            uint start = offset;
            int curpos = 0;
            int n;
            ushort byte1, n1, n2;
            // Each source byte indexes the palette table, whose processing instruction says what
            // to write. Decoding stops silently when the source runs out or a run would pass the
            // tile end. The rest of the tile is then left as it was.
            while (curpos < 16384)
            {
                if (start >= b.Length)
                {
                    return;
                }
                byte1 = b[start++];
                switch (pal.Table[byte1][(short)TableEntryValues.ProcessingInstruction])
                {
                    case 0x01:
                        n = pal.Table[byte1][(short)TableEntryValues.RepeatCount];
                        if (n < 0 || n > tile.Length - curpos)
                        {
                            return;
                        }
                        tile.MemSet(curpos, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        curpos += n;
                        break;
                    case 0x02:
                        if (start >= b.Length)
                        {
                            return;
                        }
                        // A first byte below 128 starts a two-byte big-endian count: 0x01 0x2C
                        // gives 300. A byte of 128 or more gives 257 - n1, so 0xFF gives 2 and
                        // 0x80 gives 129.
                        n1 = b[start++];//Get next number
                        if (n1 < 128)
                        {
                            if (start >= b.Length)
                            {
                                return;
                            }
                            n2 = b[start++];
                            n = n1 * 256 + n2;
                        }
                        else
                        {
                            n = (257 - n1);
                        }
                        if (n > tile.Length - curpos)
                        {
                            return;
                        }
                        tile.MemSet(curpos, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        curpos += n;
                        break;
                    case 0x03:
                        if (tile.Length - curpos < 2)
                        {
                            return;
                        }
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1];
                        curpos++;
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2];
                        curpos++;
                        break;
                    case 0x04:
                        n = pal.Table[byte1][(short)TableEntryValues.RepeatCount];
                        // This uses >= because one more pixel follows the run.
                        if (n < 0 || n >= tile.Length - curpos)
                        {
                            return;
                        }
                        tile.MemSet(curpos, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        curpos += n;
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte3];
                        curpos++;
                        break;
                    case 0x05:
                        if (start >= b.Length)
                        {
                            return;
                        }
                        n1 = b[start++];//Get next number
                        if (n1 < 128)
                        {
                            if (start >= b.Length)
                            {
                                return;
                            }
                            n2 = b[start++];
                            n = n1 * 256 + n2;
                        }
                        else
                        {
                            n = (257 - n1);
                        }
                        if (n >= tile.Length - curpos)
                        {
                            return;
                        }
                        tile.MemSet(curpos, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        curpos += n;
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2];
                        curpos++;
                        break;
                    case 0x06:
                        if (tile.Length - curpos < 3)
                        {
                            return;
                        }
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1];
                        curpos++;
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2];
                        curpos++;
                        tile[curpos] = (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte3];
                        curpos++;
                        break;
                    case 0x07:
                        // This repeats the 128 bytes ending at the current position n1 times, one
                        // row after another. It needs a full row already written. Outside this
                        // range the instruction is ignored, and its count byte is not consumed.
                        if(curpos > 127 && curpos < 16257)
                        {
                            if (start >= b.Length)
                            {
                                return;
                            }
                            n1 = b[start++];
                            for (short i = 0; i < n1; i++)//then repeat an horizontal bitmap row
                            {
                                if (tile.Length - curpos < 128)
                                {
                                    return;
                                }
                                Array.Copy(tile, curpos - 128, tile, curpos, 128);
                                curpos += 128;
                            }
                        }
                        break;
                    // Other instruction values consume the byte and write nothing.
                    default:
                        break;
                }///End switch table( processing instruction )
            }////End While curpos < 16384
        }

        #endregion chr file reader

        #region helper Methods

        /// <summary>
        /// Catalogue records are 18 bytes each: an 8-character chart name, a 7-byte offset and a
        /// 3-byte end marker. The second record starts at byte 18. Names are trimmed and compared
        /// without case. Returns -1 when the file or chart is missing.
        /// </summary>
        internal long GetCatFileOffsetForChart(string fileName, string chartName)
        {
            long retVal = -1;
            string chartNumber = chartName.Trim();
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);
                int nStart = 0;
                string chrName = string.Empty;
                while (nStart < data.Length)
                {
                    chrName = data.ConvertToAsciiString(nStart, 8).Trim();
                    nStart += 8;
                    if (string.Compare(chartNumber, chrName, true) == 0)
                    {
                        retVal = data.ConvertToLong(nStart, 7);
                        break;
                    }
                    nStart += 7;
                    Debug.Assert(HcrfFormatFunctions.IsEndOfRecord(data, nStart));
                    nStart += 3;
                }
            }
            return retVal;
        }
        #region Check CRC
        /// <summary>
        /// Checks CRC for a byte array
        /// </summary>
        /// <param name="ptr">byte array</param>
        /// <param name="len">length</param>
        internal uint CheckCRC(byte[] ptr, long len)
        {
            // These are the exponents of the IEEE 802.3 CRC-32 polynomial. They are placed
            // bit-reversed, because bits are processed least significant first.
            int[] exponent_bits = new int[] { 0, 1, 2, 4, 5, 7, 8, 10, 11, 12, 16, 22, 23, 26 };
            uint accum = 0xffffffff;
            uint polynomial = 0;
            for (int i = 0; i < 14; i++)
            {
                uint value = 1;
                polynomial |= (value << (31 - exponent_bits[i]));
            }

            // Covers the first len bytes; len must not exceed ptr.Length. With the initial and
            // final 0xffffffff, this is standard CRC-32: "123456789" gives 0xCBF43926.
            for (long i = 0; i < (len); i++)
            {
                CalcCrc(ptr[i], ref accum, polynomial);
            }
            return accum ^ 0xffffffff;
        }
        /// <summary>
        /// This is the calc inner method 
        /// </summary>
        private void CalcCrc(ushort data, ref uint accum, uint polynomial)
        {
            // One byte, lowest bit first. Only the low 8 bits of data take part.
            for (int chcount = 8; chcount > 0; chcount--)
            {
                uint bit = (data ^ accum) & 1;
                if (bit != 0)
                {
                    accum = (accum >> 1) ^ polynomial;
                }
                else
                {
                    accum = (accum >> 1);
                }
                data = (ushort)(data >> 1);
            }
        }
        #endregion Check CRC

        #endregion helper Methods
    }
}
