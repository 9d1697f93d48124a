using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using System.Diagnostics;
using System.Globalization;
using ArcsForGis.Common.Cipher;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class ArcsFileReader_G
    {
        #region Get An Instance
        /// <summary>
        /// Method to create a singleton instance of this class!
        /// </summary>
        /// <returns></returns>
        public static ArcsFileReader_G FetchSingleton()
        {
            if(_arcsFile == null)
            {
                _arcsFile = new ArcsFileReader_G();
            }
            return _arcsFile;
        }
        #endregion

        #region Open Permit File
        /// <summary>
        /// Method to read the contents of the permit file
        /// </summary>
        /// <param name="fileName">Fully qualified name of the permit file to be opened</param>
        /// <param name="permitMap">Permit map to be populated</param>
        internal bool ReadNavigatorPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap, bool bUseHardwareKey,
            bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return ReadPermitFileData(fileName, permitMap, PermitType.NavigatorPermit, bUseHardwareKey, nEWHardwarekeyFound
                , oLDHardwareKeyFound);
        }

        /// <summary>
        /// Method to read the contents of the permit file
        /// </summary>
        /// <param name="fileName">Fully qualified name of the permit file to be opened</param>
        /// <param name="permitMap">Permit map to be populated</param>
        internal bool ReadSkipperPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap, bool bUseHardwareKey,
            bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return ReadPermitFileData(fileName, permitMap, PermitType.SkipperPermit, bUseHardwareKey, nEWHardwarekeyFound
                , oLDHardwareKeyFound);
        }

        private bool ReadPermitFileData(string fileName, Dictionary<string, PermitInfo> permitMap,
            PermitType permitType, bool bUseHardwareKey,
            bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            bool ret = false;
            if (nEWHardwarekeyFound)
            {
                if (bUseHardwareKey)
                {
                    PermitInfo temP = null;
                    string[] lines = File.ReadAllLines(fileName);
                    if (lines.Length > 0)
                    {
                        foreach (string content in lines)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    temP = NavigatorPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    temP = SkipperPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                default:
                                    break;
                            }
                            if (temP.CheckPermitValidity(bUseHardwareKey,
                                nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(temP.Chart, temP);
                                ret = true;
                            }
                        }
                    }
                }
                else
                {
                    PermitInfo temP = null;
                    string[] lines = File.ReadAllLines(fileName);
                    if (lines.Length > 0)
                    {
                        foreach (string content in lines)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    temP = NavigatorPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    temP = SkipperPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                default:
                                    break;
                            }
                            if (temP.CheckPermitValidity(bUseHardwareKey,
                                nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(temP.Chart, temP);
                                ret = true;
                            }
                        }
                    }
                }
            }
            if (oLDHardwareKeyFound)
            {
                if (bUseHardwareKey)
                {
                    PermitInfo temP = null;
                    string[] lines = File.ReadAllLines(fileName);
                    if (lines.Length > 0)
                    {
                        foreach (string content in lines)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    temP = NavigatorPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    temP = SkipperPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                default:
                                    break;
                            }
                            if (temP.CheckPermitValidity(bUseHardwareKey,
                                nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(temP.Chart, temP);
                                ret = true;
                            }
                        }
                    }
                }
                else
                {
                     PermitInfo temP = null;
                     string[] lines = File.ReadAllLines(fileName);
                    if (lines.Length > 0)
                    {
                        foreach (string content in lines)
                        {
                            switch (permitType)
                            {
                                case PermitType.NavigatorPermit:
                                    temP = NavigatorPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                case PermitType.SkipperPermit:
                                    temP = SkipperPermitInfo.FetchAndRead(content.Trim());
                                    break;
                                default:
                                    break;
                            }
                            if (temP.CheckPermitValidity(bUseHardwareKey,
                                nEWHardwarekeyFound, oLDHardwareKeyFound))
                            {
                                permitMap.Add(temP.Chart, temP);
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }


        #endregion

        #region Open Cdv File
        /// <summary>
        /// Method to read the contents of the cdv file and put it in the CdvInfo class
        /// </summary>
        /// <param name="fileName">Fully qualified name of the Cdv file to be opened</param>
        /// <param name="cdv">Where to put the content of the Cdv file</param>
        /// <returns></returns>
        internal bool ReadCdvFileData(string fileName, ref CdvInfo cdv)
        {
            bool ret = false;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                cdv = CdvInfo.Create(data, fileInfo.Length);
                ret = cdv.IsRead;
            }
            return ret;

        }

        #endregion

        #region Read Ptr Data
        /// <summary>
        /// Method to read the contents of the Ptr file and put it in the list of packets
        /// </summary>
        /// <param name="fileName">Fully qualified name of the Ptr file to be opened</param>
        /// <param name="packetList">Where to put the contents of the Ptr file</param>
        /// <returns></returns>
        internal bool ReadPtrFileData(string fileName, List<PacketInfo> packetList)
        {
            bool ret = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                using (MemoryStream mStreamReader = new MemoryStream(data))
                {
                    while (mStreamReader.Position < fileInfo.Length)
                    {
                        PacketInfo packetInfo = PacketInfo.FetchAndReadPacketData(mStreamReader);
                        Debug.Assert(packetInfo != null);
                        if (packetInfo != null)
                        {
                            packetList.Add(packetInfo);

                        }
                        else
                        {
                            ret = false;
                        }
                    }
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Open Cat File
        /// <summary>
        /// Method to read the contents of the Cat file and put it in the list of packets
        /// </summary>
        /// <param name="fileName">Fully qualified name of the Cat file to be opened</param>
        /// <param name="packetList">Where to put the content of the Cat file</param>
        /// <returns></returns>
        internal bool ReadCatFileData(string fileName, List<PacketInfo> packetList, bool readAll = true)
        {
            bool ret = true;
            if (packetList == null)
            {
                throw new ArgumentNullException("packetList cannot be null!");
            }
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                foreach (PacketInfo packetInfo in packetList)
                {
                    if (!packetInfo.ReadCatEntry(data, readAll))
                    {
                        ret = false;
                    }
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Read Hdr Data
        /// <summary>
        /// Method to read the header file -  gpX.hdr
        /// </summary>
        /// <param name="fileName">Fully qualified name of the Hdr file to be opened</param>
        /// <param name="packetInfo">Parsed header info</param>
        /// <returns></returns>
        internal bool ReadHdrFileData(string fileName, PacketInfo packetInfo)
        {
            bool ret = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                ret = packetInfo.ReadHdrInfo(data);
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Method to read the header file -  gpX.hdr
        /// </summary>
        /// <param name="fileName">Fully qualified name of the Hdr file to be opened</param>
        /// <param name="hdrInfo">Parsed header info</param>
        /// <returns></returns>
        internal bool ReadHdrFileData(string fileName, out HdrInfo hdrInfo)
        {
            bool ret = true;
            hdrInfo = null;
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                hdrInfo = HdrInfo.FetchAndRead(data);
                ret = hdrInfo != null;
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region Read dixChi Data
        /// <summary>
        /// Method to read the contents of the index-chi file i.e. gpX.dix and gpX.chi
        /// </summary>
        /// <param name="fileName">Fully qualified name of the index-chi file to be opened</param>
        /// <param name="dataInfo">To populate the data read from the file</param>
        /// <returns></returns>
        internal bool ReadIndexFileData(string fileName, ArcsDataInfo_G dataInfo, ref uint crc, bool setCrc = false, bool checkCrcs = false)
        {
            bool ret = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                ret = dataInfo.ReadIndexChiData(data);
                if (checkCrcs || setCrc)
                {
                    //Get CRC of all data upto the 8-byte boundary before the 4 bytes of ints
                    long dataLen = data.Length - (data.Length % 8);
                    uint dataCrc = CheckCRC(data, dataLen);
                    if (dataCrc != dataInfo.IndexChi.IndexCrc)
                    {
                        //check and log!!
                        if (checkCrcs)
                        {
                            MessageRecorder.RecordError(string.Format("CRC check error for chart {0}\nReload from chart CD.",
                                dataInfo.Packet.HdrInfo.RecordInfo.ChartNo));
                        }
                    }
                    if (setCrc)
                    {
                        crc = dataCrc;
                    }
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Read palette Data
        /// <summary>
        /// Method to read the contents of the palette file i.e. gpX.pal
        /// </summary>
        /// <param name="fileName">Fully qualified name of the pal file to be opened</param>
        /// <param name="dataInfo">To populate the data read from the file</param>
        /// <returns></returns>
        internal bool ReadPaletteFileData(string fileName, ArcsDataInfo_G dataInfo)
        {
            bool ret = true;
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                //Create a Byte Array to hold the file contents
                byte[] data = File.ReadAllBytes(fileName);
                ret = dataInfo.ReadPaletteData(data);
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Read Pan File
        /// <summary>
        /// Method to read the contents of the Pan file contais.the data for each panel -  gpX.Pxx and gpX.Nxx
        /// </summary>
        /// <param name="basePath">Fully qualified base name of the pan files to be opened</param>
        /// <param name="packetInfo">To populate the data read from the file</param>
        /// <param name="planIdx">panel number of the file to be opened</param>
        /// <returns></returns>
        internal bool ReadPanFileData(string basePath, PacketInfo packetInfo, short planIdx, bool addExtraPoint = true)
        {
            bool ret = true;
            byte[] dataP, dataN;
            string fileNameP = string.Format("{0}.P{1:00}", basePath, planIdx);
            string fileNameN = string.Format("{0}.N{1:00}", basePath, planIdx);
            FileInfo fileInfoP = new FileInfo(fileNameP);
            FileInfo fileInfoN = new FileInfo(fileNameN);
            if (fileInfoP.Exists && fileInfoN.Exists)
            {
                //Create a Byte Array to hold the file contents
                dataP = File.ReadAllBytes(fileNameP);
                dataN = File.ReadAllBytes(fileNameN);
                LayoutInfo layout = LayoutInfo.FetchAndRead(dataP, dataN, planIdx, packetInfo, addExtraPoint);
                if (layout != null)
                {
                    packetInfo.LayoutInfoList.Add(layout);
                    if (layout.Panel.PanelGeneralInfo.TotalNumberOfSubPanels > 1)
                    {
                        //This panel has sub-panels
                        layout.SubPanelNumber = 0;

                        //Read the subpanel info, going through the length of HCRE info strings 
                        int offset = layout.Panel.HcrfRecordLength;
                        for (short i = 1; (i < layout.Panel.PanelGeneralInfo.TotalNumberOfSubPanels); i++)
                        {
                            LayoutInfo subpanel = LayoutInfo.FetchAndReadSubPanel(dataP, offset, layout.ArcsNotesList,
                                layout.Panel.RecordInfo, packetInfo, planIdx, i, addExtraPoint);
                            if (subpanel != null)
                            {
                                offset = offset + subpanel.Panel.HcrfRecordLength;
                                packetInfo.LayoutInfoList.Add(subpanel);
                            }
                            else
                            {
                                ret = false;
                            }
                        }
                        //To check if the offset is exactly correct!
                        Debug.Assert(offset == dataP.Length);
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        } 
        #endregion

        #region Read Chr File
        /// <summary>
        /// Method to read the contents of the CHR file contains.the compressed data for each tile -  gpX.chr
        /// </summary>
        /// <param name="fileName">Fully qualified name of the chr file to be opened</param>
        /// <param name="dataInfo">To populate the data read from the file</param>
        /// <param name="panelNo">Panel to be read</param>
        /// <param name="subPanelNo">Sub-panel to be read</param>
        /// <param name="checkCrcs">Whether the CRC of the file is to be checked</param>
        /// <returns></returns>
        internal bool ReadChrFileData(string fileName, ArcsDataInfo_G dataInfo, int panelNo, int subPanelNo, bool checkCrcs)
        {
            bool ret = false;
            if (dataInfo.Palette != null && dataInfo.Palette.Data != null && dataInfo.IndexChi != null && dataInfo.IndexChi.Data != null)
            {
                //Find the layout of the requested panel, if any
                LayoutInfo layout = dataInfo.Packet.LayoutInfoList
                    .Where(x => x.LayoutNo == panelNo && x.SubPanelNumber == subPanelNo)
                    .FirstOrDefault();
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    //Create a Byte Array to hold the file contents
                    byte[] data = File.ReadAllBytes(fileName);
                    int fileLength = data.Length;

                    //Get CRC of the raster
                    uint rasterCrc = BitConverter.ToUInt32(data, fileLength - 4);

                    //Initialise the data raster to receive all the tiles

                    foreach (PaletteDataInfo pal in dataInfo.Palette.Data)
                    {
                        if (pal.RecordType1 == 0 && pal.RecordType2 == 1)
                        {
                            if (dataInfo.Raster == null)
                            {
                                //Found the raster description - create the raster to hold the data
                                if (layout != null)
                                {
                                    dataInfo.Raster = ChrInfo.FetchAndCreate((short)(layout.Panel.RightPixel - layout.Panel.LeftPixel),
                                        (short)(layout.Panel.BottomPixel - layout.Panel.TopPixel), 8, pal.p_rgb, (short)pal.NumEntries,
                                        (short)Math.Abs(Convert.ToInt32(double.Parse(layout.Panel.PanelGeneralInfo.ProjectionParameter4, CultureInfo.InvariantCulture))), rasterCrc);
                                }
                                else
                                {
                                    dataInfo.Raster = ChrInfo.FetchAndCreate((short)(128 * dataInfo.Packet.HdrInfo.GeneralInfo.NumTilesX),
                                        (short)(128 * dataInfo.Packet.HdrInfo.GeneralInfo.NumTilesY), 8, pal.p_rgb, (short)pal.NumEntries,
                                        0, rasterCrc);
                                }
                                if (dataInfo.Raster == null)
                                {
                                    return false;
                                }
                                break;
                            }
                        }
                    }

                    //The chart raster has been created, now read the data in it
                    byte[] tile = new byte[128 * 128];
                    //The chr file has to be read in order, since each 128 tile is compressed and written out in non-contiguouos 
                    //locations in the file. The index data is read in the order of the tiles to be assembled when creating the raster
                    foreach (PaletteDataInfo pal in dataInfo.Palette.Data)
                    {
                        if (pal.RecordType1 == 255) // Tile palette table (PAL)
                        {
                            if (pal.RecordType2 == 2)
                            {
                                //Compressed tiles
                                foreach (IndexDataInfo index in dataInfo.IndexChi.Data)
                                {
                                    ReadChrEntry(data, index.PositionOffset, pal, tile);
                                    if (layout != null)
                                    {
                                        if ((ulong)index.XValue >= layout.Panel.LeftTile && (ulong)index.XValue <= layout.Panel.RightTile &&
                                            (ulong)index.YValue >= layout.Panel.TopTile && (ulong)index.YValue <= layout.Panel.BottomTile)
                                        {
                                            dataInfo.Raster.CopyPanelTile((short)index.XValue, (short)index.YValue, tile, layout.Panel);
                                        }
                                    }
                                    else
                                    {
                                        dataInfo.Raster.CopyTile((short)index.XValue, (short)index.YValue, tile, 0);
                                    }
                                }
                                break;
                            }
                            else if (pal.RecordType2 == 4)
                            {
                                //Encrypted tiles
                                foreach (IndexDataInfo index in dataInfo.IndexChi.Data)
                                {
                                    string headerString = string.Format("{0,-8}{1,-8}CHR{2}{3}", dataInfo.Packet.HdrInfo.RecordInfo.ChartNo,
                                           dataInfo.Packet.HdrInfo.ProtectionControlCode, (char)index.XValue, (char)index.YValue);
                                    Decryption decryptor = new Decryption();
                                    byte[] headerBytes = headerString.ConvertToByteArray(0, headerString.Length);
                                    byte[] decryptKey = new byte[6];
                                    decryptor.Ahf(headerBytes, decryptKey, headerString.Length);
                                    decryptor.Cda(data, (int)index.PositionOffset, index.TileLength, decryptKey, dataInfo.Packet.ChartKey, 4);
                                    ReadChrEntry(data, index.PositionOffset, pal, tile);
                                    if (layout != null)
                                    {
                                        if ((ulong)index.XValue >= layout.Panel.LeftTile && (ulong)index.XValue <= layout.Panel.RightTile &&
                                            (ulong)index.YValue >= layout.Panel.TopTile && (ulong)index.YValue <= layout.Panel.BottomTile)
                                        {
                                            dataInfo.Raster.CopyPanelTile((short)index.XValue, (short)index.YValue, tile, layout.Panel);
                                        }
                                    }
                                    else
                                    {
                                        dataInfo.Raster.CopyTile((short)index.XValue, (short)index.YValue, tile, 0);
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // blank out font area and Edge areas
                    if (layout != null)
                    {
                        dataInfo.Raster.BlankOutAreas(dataInfo.Packet, panelNo, subPanelNo);
                    }
                    else
                    {
                        dataInfo.Raster.ClearEdges();
                    }

                    //copy the temp raster to the main display raster
                    dataInfo.Raster.CopyTemptoProperRaster(layout);

                    //Check CRC
                    if (checkCrcs)
                    {
                        uint crc = CheckCRC(data, fileLength - (fileLength % 8));
                        if (crc != dataInfo.Raster.RasterCrc)
                        {
                            MessageRecorder.RecordError(string.Format("CRC check error for chart {0}\nReload from chart CD.",
                                    dataInfo.Packet.HdrInfo.RecordInfo.ChartNo));
                        }
                    }
                    ret = true;
                }
            }

            return ret;
        }
        /// <summary>
        /// To read CHR records within a CHR file
        /// </summary>
        /// <param name="b"></param>
        /// <param name="offset"></param>
        /// <param name="pal"></param>
        /// <param name="tile"></param>
        private void ReadChrEntry(byte[] b, uint offset, PaletteDataInfo pal, byte[] tile)
        {
            uint posn = offset;
            int tilePosn = 0;

            while (tilePosn < 16384 && posn < b.Length)
            {
                int n;
                ushort byte1 = b[posn++];

                switch (pal.Table[byte1][(short)TableEntryValues.ProcessingInstruction])
                {
                    case 1:
                        /* Type-1 (Run, one colour byte):
                         * Repeat the single colour byte (byte followed by) count times  */
                        n = RunLength(tile, tilePosn, pal.Table[byte1][(short)TableEntryValues.RepeatCount]);
                        tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        tilePosn = tilePosn + n;
                        break;

                    case 2:
                        /* Type-2 (Run, two-byte length, one colour byte):
                        * Repeat the single colour byte (byte followed by)
                        * the two byte count times. */
                        if (posn >= b.Length)
                        {
                            return;
                        }
                        ushort temp = b[posn++];

                        if (temp < 128)
                        {
                            /*  escape character was listed twice to indicate double length */
                            if (posn >= b.Length)
                            {
                                return;
                            }
                            ushort temp2 = b[posn++];
                            n = RunLength(tile, tilePosn, temp * 256 + temp2);
                            tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                            tilePosn = tilePosn + n;
                        }
                        else
                        {
                            //  Type 2 is similar, but for n between 128 and 255, the actual count
                            //   is indicated as  257-n  . Hence, 128 would give 129 pixel
                            //   while 255 gives 2 pixels.
                            n = RunLength(tile, tilePosn, 257 - temp);
                            tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                            tilePosn = tilePosn + n;
                        }
                        break;
                    case 3:
                        // Type-3 (Two color bytes)
                        // Output the two colour bytes in sequence.
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1]);
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2]);
                        break;

                    case 4:
                        /* Type-4 (Run, one colour byte, plus one additional byte)
                  * Repeats the colour byte (C1) C2 times,
                  * followed by a single colour byte C3. */
                        n = RunLength(tile, tilePosn, pal.Table[byte1][(short)TableEntryValues.RepeatCount]);
                        tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                        tilePosn = tilePosn + n;
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte3]);
                        break;

                    case 5:
                        /* Type-5 (Run, two-byte length, two colour bytes):
                         * Repeat the first colour byte the number of times
                         * indicated by the length, followed by the second colour byte */
                        if (posn >= b.Length)
                        {
                            return;
                        }
                        ushort value= b[posn++];

                        if (value < 128)
                        {
                            /* escape character listed twice to indicate double length */
                            if (posn >= b.Length)
                            {
                                return;
                            }
                            ushort temp2 = b[posn++];
                            n = RunLength(tile, tilePosn, (value * 256) + temp2);
                            tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                            tilePosn = tilePosn + n;
                        }
                        else
                        {
                            n = RunLength(tile, tilePosn, 257 - value);
                            tile.MemSet(tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1], n);
                            tilePosn = tilePosn + n;
                        }

                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2]);
                        break;

                    case 6:
                        /* Type-6 (Echo):
                         * Output colours C1, C2 and C3 in sequence. */
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte1]);
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte2]);
                        PutPixel(tile, ref tilePosn, (byte)pal.Table[byte1][(short)TableEntryValues.VariableByte3]);
                        break;

                    case 7:
                        /* Type-7 (High capacity repeat):
                         * Repeats the last 128 pixels as many times
                         * as indicated by the unsigned byte following the escape. */
                        if ((long)tilePosn > 127 && tilePosn < 16257)
                        {
                            if (posn >= b.Length)
                            {
                                return;
                            }
                            ushort repeat = b[posn++];
                            for (short j = 0; j < repeat && tilePosn + 128 <= tile.Length; j++)
                            {
                                Array.Copy(tile, tilePosn - 128, tile, tilePosn, 128);
                                tilePosn = tilePosn + 128;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Limits a run length to the space left in the tile
        /// </summary>
        private static int RunLength(byte[] tile, int tilePosn, int n)
        {
            return Math.Max(0, Math.Min(n, tile.Length - tilePosn));
        }

        /// <summary>
        /// Writes a single pixel to the tile if it lies within the tile
        /// </summary>
        private static void PutPixel(byte[] tile, ref int tilePosn, byte value)
        {
            if (tilePosn >= 0 && tilePosn < tile.Length)
            {
                tile[tilePosn] = value;
            }
            tilePosn++;
        } 
        #endregion

        #region File Finder

        /// <summary>
        /// Method to get the offset in the CAT file for a particular packet
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="chartName"></param>
        /// <returns></returns>
        internal long GetCatFileOffsetForChart(string fileName, string chartName)
        {
            long ret = -1;
            string temp = chartName.Trim();
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                byte[] data = File.ReadAllBytes(fileName);

                int offset = 0;
                string chartNumber = string.Empty; ;
                while (offset < data.Length)
                {
                    chartNumber = data.ConvertToAsciiString(offset, 8).Trim();
                    offset += 8;
                    if (String.Compare(temp, chartNumber, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        //This is the record we are looking for!
                        ret = data.ConvertToLong(offset, 7);
                        break;
                    }
                    offset += 7;

                    Debug.Assert(HcrfFormatFunctions.IsEndOfRecord(data, offset));
                    offset += 3;
                }
            }
            return ret;
        }

        #endregion

        #region Check CheckSum
        /// <summary>
        /// Method to generate CRC for the file in memorey. 
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        internal uint CheckCRC(byte[] ptr, long len)
        {
            //Function for checking CRC-32 checksum
            //Define polynomial 
            //Use bit offset in polynomial to set it up.
            int[] exponent_bits = { 0, 1, 2, 4, 5, 7, 8, 10, 11, 12, 16, 22, 23, 26 };
            uint accum = UInt32.MaxValue;//Accumulator register index
            uint polynomial = 0;
            int i;

            for (i = 0; i < 14; ++i)    //Make 32 bit reversed mask using exponent_bits values
            {
                uint temp = 1;
                polynomial |= temp << (31 - exponent_bits[i]);
            }
            for (long j = 0; j < len; ++j)
            {
                CalcCrc(ptr[j], ref accum, polynomial); //Generate CRC 
            }
            return accum ^ UInt32.MaxValue; //Final value is inverted 
        }
        private void CalcCrc(ushort data, ref uint accum, uint polynomial)
        {
            // This is the software only version, using the simple XOR
            for (int i = 8; i > 0; i--)
            {
                uint odd_test = (data ^ accum) & 0x01;
                if (0 != odd_test)
                    accum = (accum >> 1) ^ polynomial;
                else
                    accum = accum >> 1;
                data >>= 1;
            }
        } 
        #endregion

        #region Private Fields & Properties
        //A singleton instance of this class
        private static ArcsFileReader_G _arcsFile = null;

        #endregion


    }
}
