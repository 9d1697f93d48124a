/*
 * Writes an ADM description file for each panel of one chart, using the chart's header and panel
 * files, and can also remove an installed chart's directory. BuildChartFiles stores the chart
 * number, its directory and a fresh packet in fields. It then deletes the old .adm files, reads
 * the header and checks a permit when the chart is encrypted. BuildAllSubChartFiles walks the
 * plans, reading each plan's panel data into the packet and passing each panel to BuildAdmFile.
 * The private methods depend on those fields, which are cleared when BuildChartFiles returns.
 * RemoveChartData deletes the chart directory, also deletes the parent if that leaves it empty,
 * then drops the chart from CxData.
 */
using System;
using System.Linq;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class FileBuilder
    {
        /// <summary>
        /// The constructor is private, so this is the only way to create an instance; each call
        /// gives a new one.
        /// </summary>
        internal static FileBuilder Fetch()
        {
            return new FileBuilder();
        }

        /// <summary>
        /// Read once at construction; when true, an extra uncut file with no panel suffix is
        /// written for plan 0.
        /// </summary>
        private bool _writeUncut = false;
        /// <summary>
        /// Per-chart state set at the start of BuildChartFiles or RemoveChartData and reset when it
        /// returns.
        /// </summary>
        private PacketInfo _currentPacket = null;
        private string _currentChartNo = string.Empty;
        private string _raschtPath = string.Empty;
        private RegistryHelper _registryHelper = null;
        private ArcsFileReader _arcsFileReader = null;

        /// <summary>
        /// Read the settings from the registry.
        /// </summary>
        private FileBuilder()
        {
            _registryHelper = RegistryHelper.FetchSingleton();
            _arcsFileReader = ArcsFileReader.FetchSingleton();

            _writeUncut = _registryHelper.GetWriteUncut();
        }

        /// <summary>
        /// Build the adm files for the selected chart.
        /// </summary>
        internal bool BuildChartFiles(string chartNo, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            bool bBuilt = false;

            _currentChartNo = chartNo;

            _raschtPath = CatalogHelper.GetDirectoryName(_registryHelper.GetArcsPath(), _currentChartNo);

            #region Delete adm files to avoid problems if arcswrn is running

            // Only the chart's own directory is searched, and the old files go before anything is
            // read, so a failed build leaves no stale .adm files behind.
            String[] filelist = System.IO.Directory.GetFiles(_raschtPath, "*.adm", System.IO.SearchOption.TopDirectoryOnly);

            foreach (string thisfile in filelist)
            {
                System.IO.File.Delete(thisfile);
            }

            #endregion

            // For chart "0123", this gives the chart directory followed by "0123.hdr".
            string hdrFile = string.Format("{0}{1}.hdr", _raschtPath, _currentChartNo);
            // BuildChartFiles makes a fresh packet for each call and ReadHdrFileData fills it. An
            // encrypted chart must then pass CheckPermit; a failed permit leaves bBuilt false and
            // records only the permit error, not the warning below.
            _currentPacket = PacketInfo.Fetch();

            // Read the header file.
            if (_arcsFileReader.ReadHdrFileData(hdrFile, _currentPacket))
            {
                // Check if the file is encrypted, so decide what to do about it.
                if (!_currentPacket.HdrInfo.IsChartEncrypted() || CheckPermit(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    // and get on and build the files.
                    bBuilt = BuildAllSubChartFiles();
                    // The warning applies only when a build was attempted; a header that can't be
                    // read records an error instead.
                    if (!bBuilt)
                    {
                        MessageRecorder.RecordWarning(string.Format("Problems detected generating files for chart {0}.", _currentChartNo));
                    }
                }
            }
            else
            {
                MessageRecorder.RecordError(string.Format("Unable to read header file for chart {0}", _currentChartNo));
            }

            // Cleared so no chart's state outlives this call.
            _currentPacket = null;
            _currentChartNo = string.Empty;
            _raschtPath = string.Empty;

            return bBuilt;
        }

        /// <summary>
        /// All chart files are in the same directory, so need to check for uncut files and panel structure files.
        /// </summary>
        private bool BuildAllSubChartFiles()
        {
            // The loop runs NumPlans + 1 times, covering plans 0 to NumPlans, e.g. NumPlans 2
            // reads plans 0, 1 and 2. bBuilt becomes true at the first successful pan read and is
            // then ANDed with each panel result, so one failed panel makes the whole result false.
            // A plan whose pan file can't be read only logs an error. If no plan reads, the result
            // is false.
            bool bBuilt = false;
            bool bAnyRead = false;
            LayoutInfo layoutRectInfo = null;
            string panFile = string.Empty;

            // Walk through the available plan structs, reading the header and pan files.
            for (short planIdx = 0; planIdx <= _currentPacket.HdrInfo.RecordInfo.NumPlans; planIdx++)
            {
                // The path is the same for every plan (directory plus chart number, no extension);
                // the plan index is passed to the reader separately.
                panFile = string.Format("{0}{1}", _raschtPath, _currentChartNo);

                if (_arcsFileReader.ReadPanFileData(panFile, _currentPacket, planIdx, false))
                {
                    if (!bAnyRead)
                    {
                        bBuilt = true;
                        bAnyRead = true;
                    }
                    // Takes the first layout for this plan; if there is none, the plan adds
                    // nothing and logs nothing.
                    layoutRectInfo = _currentPacket.LayoutInfoList.FirstOrDefault(x => x.LayoutNo == planIdx);
                    if (layoutRectInfo != null)
                    {
                        // The uncut file is written before the panel files, and its result counts
                        // toward the return value.
                        if (_writeUncut && planIdx == 0)
                        {
                            bBuilt &= BuildSubChartFiles(layoutRectInfo, true);
                        }

                        // A panel with no vertices gets no panel file, although plan 0 may still
                        // have produced the uncut file.
                        if (layoutRectInfo.Panel.VertexList.Count > 0)
                        {
                            // At -1 the single layout is built. Otherwise every layout with this
                            // plan number is built in sub-panel order, e.g. sub-panels stored as
                            // 2, 1 are built as 1 then 2. The layout found above is one of these,
                            // so it is built only once.
                            if (layoutRectInfo.SubPanelNumber != -1)
                            {
                                var layoutRectInfoList = _currentPacket.LayoutInfoList.Where(x => x.LayoutNo == planIdx).OrderBy(y => y.SubPanelNumber);

                                foreach (var subPanel in layoutRectInfoList)
                                {
                                    bBuilt &= BuildSubChartFiles(subPanel);
                                }
                            }
                            else
                            {
                                bBuilt &= BuildSubChartFiles(layoutRectInfo);
                            }
                        }
                    }
                }
                else
                {
                    MessageRecorder.RecordError(string.Format("Unable to read data from file {0}", panFile));
                }
            }
            return bBuilt;
        }

        /// <summary>
        /// Processing sequence for a single panel in the packet.
        /// </summary>
        private bool BuildSubChartFiles(LayoutInfo lyt, bool uncut = false)
        {
            // Converted files are attempted only for panel files, never uncut ones, and only after
            // the ADM file has been written.
            bool bBuilt = BuildAdmFile(lyt, uncut);
            if (bBuilt && !uncut)
            {
                bBuilt &= BuildConvertedFiles(lyt);
            }
            return bBuilt;
        }

        /// <summary>
        /// Build a file in ADM format.
        /// </summary>
        private bool BuildAdmFile(LayoutInfo lyt, bool uncut)
        {
            bool bBuilt = false;
            // Layout 1 with sub-panel -1 gives "-1" and layout 1 sub-panel 2 gives "-1-2", so
            // chart 0123 gets "0123-1.adm" or "0123-1-2.adm". An uncut file gets "" and becomes
            // "0123.adm".
            string s = GetPanelExtension(lyt, uncut);
            string fileName = string.Format("{0}{1}{2}.adm", _raschtPath, _currentChartNo, s);

            AdmFile admFile = AdmFile.Fetch(fileName);
            // If Fetch returns null, nothing is written and the method returns false.
            if (admFile != null)
            {
                // Set up the admFile object with its data
                admFile.ChartNumber = _currentChartNo + s;

                // The leading dash is dropped for the panel string, e.g. "-1-2" becomes "1-2"; an
                // uncut file keeps "". The cache update below receives this trimmed value.
                if (s.Length > 0)
                {
                    s = s.Substring(1);
                }
                admFile.PanelString = s;
                CxData.FetchSingleton().UpdateCacheFileList(_currentPacket, lyt, s);

                admFile.Header = string.Format("{0}.HDR", _currentChartNo);
                // A panel title that is blank after trimming falls back to the chart's main title.
                s = lyt.Panel.PanelGeneralInfo.PanelTitle.Trim();
                if (s.Length == 0)
                {
                    s = _currentPacket.HdrInfo.GeneralInfo.MainTitle;
                }
                admFile.Title = s;

                // Scale
                if (lyt.Panel.PanelGeneralInfo.Scale == 0)
                {
                    // A scale of 0 means none is given; otherwise, e.g. 25000 becomes "1:25000".
                    s = "Unspecified";
                }
                else
                {
                    s = string.Format("1:{0}", lyt.Panel.PanelGeneralInfo.Scale);
                }
                admFile.Scale = s;
                admFile.BoundString = MakeBoundsString(lyt);

                admFile.ProjectionName = AnnexCodes.FetchSingleton().GetProjectionFromCode(lyt.Panel.PanelGeneralInfo.Projection);
                admFile.DepthUnits = AnnexCodes.FetchSingleton().GetUnitsFromCode(lyt.Panel.PanelGeneralInfo.DepthUnits);
                admFile.HeightUnits = AnnexCodes.FetchSingleton().GetUnitsFromCode(lyt.Panel.PanelGeneralInfo.HeightUnits);

                admFile.BaseChartNumber = _currentPacket.HdrInfo.RecordInfo.ChartNo;
                admFile.BaseChartTitle = _currentPacket.HdrInfo.GeneralInfo.MainTitle;
                admFile.CofO = AnnexCodes.FetchSingleton().GetCountryFromCode(_currentPacket.HdrInfo.RecordInfo.Country);
                // DateTime.MinValue stands for no issue date and is written as an empty string;
                // other dates are written as day, month and four-digit year, separated by spaces.
                if (_currentPacket.HdrInfo.RecordInfo.IssueDate != DateTime.MinValue)
                {
                    s = _currentPacket.HdrInfo.RecordInfo.IssueDate.ToString("dd MM yyyy");
                }
                else
                {
                    s = "";
                }
                admFile.IssueDate = s;
                // Year 0 means no latest notice, written as "None"; otherwise the year and number
                // are joined by a space.
                if (_currentPacket.HdrInfo.GeneralInfo.LatestNM.Year != 0)
                {
                    s = string.Format("{0} {1}", _currentPacket.HdrInfo.GeneralInfo.LatestNM.Year, _currentPacket.HdrInfo.GeneralInfo.LatestNM.Num);
                }
                else
                {
                    s = "None";
                }
                admFile.LatestNM = s;

                admFile.Projection = lyt.Panel.PanelGeneralInfo.Projection;
                admFile.DatumCode = lyt.Panel.PanelGeneralInfo.HorizontalDatum;

                admFile.WorldLeft = lyt.Panel.LeftWorld;
                admFile.WorldRight = lyt.Panel.RightWorld;
                admFile.WorldTop = lyt.Panel.TopWorld;
                admFile.WorldBottom = lyt.Panel.BottomWorld;

                admFile.PixelLeft = lyt.Panel.LeftPixel;
                admFile.PixelRight = lyt.Panel.RightPixel;
                admFile.PixelTop = lyt.Panel.TopPixel;
                admFile.PixelBottom = lyt.Panel.BottomPixel;

                int azimuth;
                // If the parse fails, azimuth stays 0 and the panel is treated as landscape. At
                // ±90 the pixel extents swap, e.g. left 0, right 800, top 0, bottom 600 with
                // azimuth -90 gives Height 800 and Width 600.
                int.TryParse((lyt.Panel.PanelGeneralInfo.ProjectionParameter4), out azimuth);
                int absAz = Math.Abs(azimuth);
                if (absAz == 90)
                {
                    // Portrait.
                    admFile.Height = (lyt.Panel.RightPixel - lyt.Panel.LeftPixel);
                    admFile.Width = (lyt.Panel.BottomPixel - lyt.Panel.TopPixel);
                }
                else
                {
                    // Landscape.
                    admFile.Width = (lyt.Panel.RightPixel - lyt.Panel.LeftPixel);
                    admFile.Height = (lyt.Panel.BottomPixel - lyt.Panel.TopPixel);
                }

                admFile.WGS84 = lyt.Panel.CanUseWgs84;
                // For example, an east-west shift of 30 minutes becomes an offset of 0.5 degrees.
                if (lyt.Panel.CanUseWgs84)
                {
                    //  Shift values in the panel structures are in minutes. Need to be converted to degrees.
                    admFile.WGS84OffsetX = lyt.Panel.PanelGeneralInfo.Wgs84Shift_EW / 60d;
                    admFile.WGS84OffsetY = lyt.Panel.PanelGeneralInfo.Wgs84Shift_NS / 60d;
                }
                else
                {
                    // Shift not known.
                    admFile.WGS84OffsetX = 0;
                    admFile.WGS84OffsetY = 0;
                }

                admFile.ProjParam1 = lyt.Panel.PanelGeneralInfo.ProjectionParameter1;
                admFile.ProjParam2 = lyt.Panel.PanelGeneralInfo.ProjectionParameter2;
                admFile.ProjParam3 = lyt.Panel.PanelGeneralInfo.ProjectionParameter3;
                admFile.ProjParam4 = lyt.Panel.PanelGeneralInfo.ProjectionParameter4;

                // Finally write the adm file
                if (admFile.Write())
                {
                    MessageRecorder.RecordInformation(string.Format("{0} created", fileName));
                    bBuilt = true;
                }
            }

            return bBuilt;
        }

        /// <summary>
        /// Make a string containing the boundary coordinates.
        /// </summary>
        private string MakeBoundsString(LayoutInfo lyt)
        {
            // Each vertex becomes "lat lon," with six decimals in invariant culture, e.g.
            // "50.123456 -1.234567,". The trailing comma is kept, and a panel with no vertices
            // gives an empty string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (PointInfo pt in lyt.Panel.VertexList)
            {
                sb.Append(string.Format("{0} {1},", pt.Pos.Latitude.Position.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture), pt.Pos.Longitude.Position.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture)));
            }
            return sb.ToString();
        }

        private bool BuildConvertedFiles(LayoutInfo lyt)
        {
            bool bBuilt = true;
            return bBuilt;
        }

        /// <summary>
        /// Figure out the name for the panel being read.
        /// </summary>
        private string GetPanelExtension(LayoutInfo lyt, bool uncut)
        {
            string ext = string.Empty;
            if (!uncut)
            {
                if (lyt.SubPanelNumber == -1)
                {
                    ext = string.Format("-{0}", lyt.LayoutNo);
                }
                else
                {
                    ext = string.Format("-{0}-{1}", lyt.LayoutNo, lyt.SubPanelNumber);
                }
            }

            return ext;
        }

        /// <summary>
        /// Check if a permit has been entered for this Chart.
        /// </summary>
        private bool CheckPermit(bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            bool bPermitFound = false;
            // A missing permit and a failed permit check both record the same error and return
            // false.
            PermitInfo permitInfo = PermitMaintainer.FetchSingleton().GetPermitForChart(_currentChartNo);
            if (permitInfo != null && permitInfo.CheckPermit(_currentPacket, true, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                bPermitFound = true;
            }
            else
            {
                MessageRecorder.RecordError("Unable to obtain permits!");
            }

            return bPermitFound;
        }

        /// <summary>
        /// If the files can't be created, there's no point in having the chart CD installed.
        /// </summary>
        internal bool RemoveChartData(string chartNo)
        {
            // Starts true; any exception while deleting sets it to false, and the chart then stays
            // in CxData's installed info.
            bool bRemoved = true;

            _currentChartNo = chartNo;

            _raschtPath = CatalogHelper.GetDirectoryName(_registryHelper.GetArcsPath(), _currentChartNo);

            try
            {
                System.IO.DirectoryInfo inf = new System.IO.DirectoryInfo(_raschtPath);
                // The parent is captured before the chart directory is deleted so it can still be
                // inspected afterwards.
                System.IO.DirectoryInfo parentInf = new System.IO.DirectoryInfo(inf.Parent.FullName);
                // The directory is emptied first because the non-recursive Directory.Delete fails
                // on a directory that still has contents.
                inf.Empty();
                System.IO.Directory.Delete(_raschtPath);
                //remove the parent folder (first 4 characters of chart number) if no other charts are installed in the parent folder
                int totalnum = parentInf.GetDirectories().Count() + parentInf.GetFiles().Count();
                if (totalnum == 0)
                {
                    System.IO.Directory.Delete(parentInf.FullName);
                }
            }
            catch
            {
                bRemoved = false;
            }

            if (bRemoved)
            {
                CxData.FetchSingleton().RemoveInstalledChartInfoForChart(chartNo);
            }

            // Cleared so the path of the removed chart doesn't linger in the instance.
            _currentChartNo = string.Empty;
            _raschtPath = string.Empty;

            return bRemoved;
        }
    }
}
