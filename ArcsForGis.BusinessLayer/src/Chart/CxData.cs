/*
 * Keeps the in-memory chart lists for an ARCS data directory: installed charts read from .hdr
 * files, the catalogue of available charts read from the pointer and catalogue files, and two
 * display caches saved as cache.lst and update.lst. The constructor reads registry flags and then
 * loads both caches. The build methods use up-to-date flags, so repeat calls skip the disk until a
 * Reset method clears the flag. IsChartUpToDate and VerifyChartUpToDate compare an installed
 * header with its catalogue entry, building the catalogue on demand, and ask PermitMaintainer
 * about skipper permits.
 */
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class CxData : IDisposable
    {
        #region Properties

        public ArcsDisplayDataEntryList ArcsDisplayDataEntryList { get; private set; }

        /// <summary>
        /// Created on first access, which in practice is the constructor's ReadFullChartList call,
        /// so every later Read and Write goes to an existing object.
        /// </summary>
        public ArcsDisplayData FullChartList
        {
            get
            {
                if (_fullChartList == null)
                {
                    _fullChartList = ArcsDisplayData.Fetch();
                }

                return _fullChartList;
            }
        }

        /// <summary>
        /// Created even when update.lst is switched off, because RemoveInstalledChartInfoForChart
        /// and UpdateCacheFileList use it either way.
        /// </summary>
        public ArcsDisplayData ModifiedChartList
        {
            get
            {
                if (_modifiedChartList == null)
                {
                    _modifiedChartList = ArcsDisplayData.Fetch();
                }

                return _modifiedChartList;
            }
        }

        /// <summary>
        /// Catalogue entries. Created empty on first use, filled by
        /// BuildListOfRasterChartsInTheSeries, and cleared before each rebuild.
        /// </summary>
        public List<PacketInfo> ChartsAvailable
        {
            get
            {
                if (_chartsAvailable == null)
                {
                    _chartsAvailable = new List<PacketInfo>();
                }

                return _chartsAvailable;
            }
        }

        /// <summary>
        /// Installed chart packets. Filled by BuildListOfInstalledCharts and
        /// UpdateInstalledChartInfoForChart, and emptied by the full rebuild and by Dispose.
        /// </summary>
        public List<PacketInfo> ChartsInstalled
        {
            get
            {
                if (_chartsInstalled == null)
                {
                    _chartsInstalled = new List<PacketInfo>();
                }

                return _chartsInstalled;
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// The shared instance every FetchSingleton overload returns, made on the first call.
        /// Objects built with new CxData() elsewhere are separate and share none of its lists or
        /// flags.
        /// </summary>
        private static CxData _cxData = null;

        private ArcsDisplayData _fullChartList = null;

        private ArcsDisplayData _modifiedChartList = null;

        private List<PacketInfo> _chartsAvailable = null;

        private List<PacketInfo> _chartsInstalled = null;

        //
        // some relevant registry attributes
        // (to avoid reading from the registry all the time)
        //
        private RegistryHelper _registry = null;

        /// <summary>
        /// Both flags start false, turn true only after a successful build, and go back to false
        /// through ResetInstUpToDate and ResetCatUpToDate.
        /// </summary>
        private bool _isInstUpToDate;
        private bool _isCatUpToDate;

        /// <summary>
        /// Read from the registry once, in the constructor. _updateLst decides whether update.lst
        /// is read and written and whether the modified list gets panel entries; _writeDoP turns
        /// WriteDoPFile on or off. Later registry changes are not seen by this instance.
        /// </summary>
        private bool _updateLst;
        private bool _writeDoP;

        #endregion

        #region Construction

        /// <summary>
        /// The sets of charts a CxData can hold.
        /// </summary>
        public enum TypeofChartSet
        {
            ArcsRasterCharts
        }

        /// <summary>
        /// Casts the enum and forwards it to the int overload, which hands back the same shared
        /// instance as the parameterless overload.
        /// </summary>
        public static CxData FetchSingleton(TypeofChartSet chartSet)
        {
            return FetchSingleton((int)chartSet);
        }

        public static CxData FetchSingleton(int refresh)
        {
            if (_cxData == null)
            {
                _cxData = new CxData();
            }

            return _cxData;
        }

        public static CxData FetchSingleton()
        {
            if (_cxData == null)
            {
                _cxData = new CxData();
            }

            return _cxData;
        }

        /// <summary>
        /// The registry flags have to be read before ReadModifiedChartList, because that method
        /// checks _updateLst to decide whether update.lst is loaded at all.
        /// </summary>
        public CxData()
        {
            _isInstUpToDate = false;
            _isCatUpToDate = false;

            _registry = RegistryHelper.FetchSingleton();
            _updateLst = _registry.GetWriteUpdateList();
            _writeDoP = _registry.GetWriteDoP();


            ReadFullChartList();
            ReadModifiedChartList();
        }

        /// <summary>
        /// Rebuilds the licence list, then invalidates both build flags so the next build reads
        /// again. The current caches are saved into oldDir, and both caches are then reloaded from
        /// the path the registry now gives. oldDir is joined to the file name with nothing in
        /// between, so it must end with a directory separator.
        /// </summary>
        public void ArcsDirChanged(string oldDir, bool bWarnOnlyOnNoLicenceFiles, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(bWarnOnlyOnNoLicenceFiles, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);

            ResetInstUpToDate();
            ResetCatUpToDate();

            WriteFullChartList(oldDir);
            WriteModifiedChartList(oldDir);

            ReadFullChartList();
            ReadModifiedChartList();
        }

        /// <summary>
        /// Saves both caches under the current ARCS path. update.lst is written only when
        /// _updateLst is set.
        /// </summary>
        public void SaveCacheLists()
        {
            string szPath = _registry.GetArcsPath();

            WriteFullChartList(szPath);
            WriteModifiedChartList(szPath);
        }

        #endregion

        #region Installed files and data

        /// <summary>
        /// Returns true straight away while the installed list is current. Otherwise it empties the
        /// list and reads every *.hdr file below the raster directory, searching subfolders. A
        /// raster directory that does not exist gives an empty list and true.
        /// </summary>
        internal bool BuildListOfInstalledCharts()
        {
            bool bRet = _isInstUpToDate;

            if (!bRet)
            {
                ClearInstalledList();

                bRet = true;

                string szPath = _registry.GetArcsPath();
                szPath += ArcsForGisResource.RasterFileDirectory;

                if (Directory.Exists(szPath))
                {
                    ArcsFileReader reader = ArcsFileReader.FetchSingleton();



                    // enumerate the header files in parallel
                    DirectoryInfo di = new DirectoryInfo(szPath);

                    // The loop below is a plain foreach over a ParallelQuery, so results are
                    // merged back onto the calling thread and ChartsInstalled.Add never runs
                    // concurrently. The order of the files is not fixed.
                    ParallelQuery<FileInfo> listOfHdrFiles = 

                            ParallelEnumerable.AsParallel(di.EnumerateFiles("*.hdr", SearchOption.AllDirectories));

                    foreach (var singleHdrFile in listOfHdrFiles)
                    {
                        PacketInfo packet = PacketInfo.Fetch();

                        if (reader.ReadHdrFileData(singleHdrFile.FullName, packet))
                        {
                            ChartsInstalled.Add(packet);
                        }
                        else
                        {
                            // One unreadable header makes the result false but does not stop the
                            // loop. The up-to-date flag stays unset, so the next call rescans
                            // everything.
                            bRet = false;
                            MessageRecorder.RecordError(String.Format("Unable to read header file {0}", singleHdrFile.DirectoryName));
                        }
                    }
                }

                if (bRet)
                {
                    _isInstUpToDate = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Refreshes a single chart without a full rescan. The header path is the chart's directory
        /// followed by chartNo and .hdr. This does not change _isInstUpToDate.
        /// </summary>
        internal void UpdateInstalledChartInfoForChart(string chartNo)
        {
            string hdrFile = CatalogHelper.GetDirectoryName(_registry.GetArcsPath(), chartNo);
            hdrFile += chartNo;
            hdrFile += ".hdr";

            ArcsFileReader reader = ArcsFileReader.FetchSingleton();

            // The chart number match here is case-sensitive, unlike the one in
            // RemoveInstalledChartInfoForChart.
            PacketInfo packet = ChartsInstalled.Where(x => x.HdrInfo.RecordInfo.ChartNo == chartNo).FirstOrDefault();

            if (packet != null)
            {
                // An existing packet is re-read in place, and the result of the read is ignored.
                reader.ReadHdrFileData(hdrFile, packet);
            }
            else
            {
                packet = PacketInfo.Fetch();
                // A new packet is added only when its header reads successfully.
                if (reader.ReadHdrFileData(hdrFile, packet))
                {
                    ChartsInstalled.Add(packet);
                }
            }
        }

        #endregion

        #region Catalog files and data

        /// <summary>
        /// Reads the pointer file first. The catalogue file is read only if that succeeds, and both
        /// go into ChartsAvailable. When the list is already current it returns true without
        /// reading anything.
        /// </summary>
        internal bool BuildListOfRasterChartsInTheSeries()
        {
            bool bRet = _isCatUpToDate;

            if (!bRet)
            {
                string szCatPath = _registry.GetArcsPath();
                szCatPath += ArcsForGisResource.InfoFileDirectory;

                string szPtrFile = szCatPath + ArcsForGisResource.PtrFile;
                string szCatFile = szCatPath + ArcsForGisResource.CatFile;

                // Clearing happens before the reads, so a failed read leaves a partial list,
                // returns false, and keeps the flag unset.
                ClearCatalogList();

                ArcsFileReader reader = ArcsFileReader.FetchSingleton();

                if (reader.ReadPtrFileData(szPtrFile, ChartsAvailable))
                {
                    bRet = reader.ReadCatFileData(szCatFile, ChartsAvailable, false);
                }
            }
            if (bRet)
            {
                _isCatUpToDate = true;
            }

            return bRet;
        }

        #endregion

        #region Misc Methods
        /// <summary>
        /// Does nothing unless _writeDoP is set. The file goes to the chart's directory as
        /// &lt;chartNo&gt;.DoP.
        /// </summary>
        internal void WriteDoPFile(string chartNo, CdvInfo cdData)
        {
            Debug.Assert(cdData != null);

            if (_writeDoP)
            {
                string szPath = String.Format("{0}{1}.DoP", CatalogHelper.GetDirectoryName(_registry.GetArcsPath(), chartNo), chartNo);

                // With no country in the supplied data, an existing .DoP file is left alone.
                // Otherwise ReadMe.CDV in the info directory is read and the method calls itself
                // with that data. The second call ends because its data has a non-empty country.
                if (cdData == null || cdData.Country.Length == 0)
                {
                    if (!File.Exists(szPath))
                    {
                        string szCdv = String.Format("{0}{1}ReadMe.CDV", _registry.GetArcsPath(), ArcsForGisResource.InfoFileDirectory);
                        CdvInfo data = null;

                        ArcsFileReader reader = ArcsFileReader.FetchSingleton();
                        reader.ReadCdvFileData(szCdv, ref data);

                        if (data.Country.Length > 0)
                        {
                            WriteDoPFile(chartNo, data);
                        }
                        else
                        {
                            MessageRecorder.RecordError(String.Format("Unable to write date of publication file: Please re-install raster data for chart {0}", chartNo));
                        }
                    }
                }
                else
                {
                    // Writes the publication date as eight digits: year, then month, then day.
                    File.WriteAllText(szPath, cdData.PublicationDate.ToString("yyyyMMdd"));
                }
            }
        }

        internal void ResetInstUpToDate()
        {
            _isInstUpToDate = false;
        }

        internal void ResetCatUpToDate()
        {
            _isCatUpToDate = false;
        }

        private void ClearInstalledList()
        {
            ChartsInstalled.Clear();
        }

        private void ClearCatalogList()
        {
            ChartsAvailable.Clear();
        }

        /// <summary>
        /// cache.lst sits directly under the ARCS path, which is assumed to end with a separator.
        /// </summary>
        private void ReadFullChartList()
        {
            string szPath = _registry.GetArcsPath();
            szPath += "cache.lst";

            FullChartList.Read(szPath);
        }

        private void ReadModifiedChartList()
        {
            if (_updateLst)
            {
                string szPath = _registry.GetArcsPath();
                szPath += "update.lst";

                ModifiedChartList.Read(szPath);
            }
        }

        private void WriteFullChartList(string dir)
        {
            string szPath = dir;
            szPath += "cache.lst";

            FullChartList.Write(szPath);
        }

        private void WriteModifiedChartList(string dir)
        {
            if (_updateLst)
            {
                string szPath = dir;
                szPath += "update.lst";

                ModifiedChartList.Write(szPath);
            }
        }

        /// <summary>
        /// The cache key is the chart number, with "-" and the panel index added when a panel index
        /// is given. For example, chart "1234" with panel "A" gives "1234-A". panIdx must not be
        /// null, because its Length is read.
        /// </summary>
        internal void UpdateCacheFileList(PacketInfo packet, LayoutInfo lyt, string panIdx)
        {
            string chartNo = packet.HdrInfo.RecordInfo.ChartNo;
            ArcsDisplayDataEntry cacheEntry = null;

            if (panIdx.Length > 0)
            {
                chartNo += "-";
                chartNo += panIdx;
            }

            // Only panel entries go into the modified list, and only when update.lst is enabled.
            if (_updateLst && panIdx.Length > 0)
            {
                cacheEntry = ModifiedChartList.GetEntryForChart(chartNo);

                if (cacheEntry == null)
                {
                   
                        cacheEntry = ArcsDisplayDataEntry.Fetch();
                        ModifiedChartList.ArcsDisplayDataEntryList.Add(cacheEntry);
                      
                }

                PopulateCacheChartDetails(cacheEntry, packet, lyt, chartNo);
            }

            // Every call writes to the full list. A missing entry is created and appended first,
            // and its fields are then overwritten.
            cacheEntry = FullChartList.GetEntryForChart(chartNo);

            if (cacheEntry == null)
            {
                
                    cacheEntry = ArcsDisplayDataEntry.Fetch();
                    FullChartList.ArcsDisplayDataEntryList.Add(cacheEntry);
               
            }

            PopulateCacheChartDetails(cacheEntry, packet, lyt, chartNo);
        }

        /// <summary>
        /// Fills one cache entry from the layout. The directory comes from the bare chart number,
        /// while the .adm file name uses the key with any panel suffix. For example, "1234-A" gives
        /// &lt;dir for 1234&gt;1234-A.adm.
        /// </summary>
        private void PopulateCacheChartDetails(ArcsDisplayDataEntry entry, PacketInfo packet, LayoutInfo lyt, string chartNo)
        {
            // relative path for the cache entry
            string path = CatalogHelper.GetDirectoryName("", packet.HdrInfo.RecordInfo.ChartNo);

            entry.Chart = chartNo;
            entry.AdmPath = String.Format("{0}{1}.adm", path, chartNo);
            entry.Title = lyt.Panel.PanelGeneralInfo.PanelTitle;
            // For example, a panel scale of 50000 is stored as "1:50000".
            entry.Scale = String.Format("1:{0}", lyt.Panel.PanelGeneralInfo.Scale);

            // Bounds are rebuilt from scratch, so vertices from an earlier populate do not pile
            // up.
            entry.Bounds.Clear();

            double EWShift = 0.0;
            double NSShift = 0.0;
            
            if (lyt.Panel.CanUseWgs84)
            {
                // The WGS84 shifts are in minutes and are divided by 60 to get degrees. For
                // example, a shift of 0.3 becomes 0.005.
                EWShift = lyt.Panel.PanelGeneralInfo.Wgs84Shift_EW / 60.0;
                NSShift = lyt.Panel.PanelGeneralInfo.Wgs84Shift_NS / 60.0;
            }

            int i;
            // If the parse fails, i stays 0 and no swap happens. Only a value of exactly 90 or -90
            // counts as polar.
            Int32.TryParse(lyt.Panel.PanelGeneralInfo.ProjectionParameter4, out i);
            if (Math.Abs(i) == 90)
            {
                //
                // in polar region
                //
                double temp = EWShift;
                EWShift = NSShift;
                NSShift = temp;
            }

            foreach (PointInfo point in lyt.Panel.VertexList)
            {
                // Each vertex is moved by subtracting the shifts, latitude by the NS value and
                // longitude by the EW value, after any polar swap.
                var pos = NormalisedGeoPosition.Fetch(point.Pos.Latitude.Position - NSShift, point.Pos.Longitude.Position - EWShift);
                entry.Bounds.Add(pos);
            }
        }

        /// <summary>
        /// Removes the chart from the installed list without regard to case. The cache entries are
        /// keyed by relative directory plus chart number, with no panel suffix.
        /// </summary>
        internal void RemoveInstalledChartInfoForChart(string chartNo)
        {
            int i = ChartsInstalled.RemoveAll(x => String.Compare(x.HdrInfo.RecordInfo.ChartNo, chartNo, true) == 0);

            string rem = CatalogHelper.GetDirectoryName(String.Empty, chartNo);
            rem += chartNo;
            ModifiedChartList.RemoveEntryForChart(rem, false);
            FullChartList.RemoveEntryForChart(rem, false);
        }

        /// <summary>
        /// Returns true when the chart is missing from the catalogue. It returns false when the
        /// catalogue issue date is later than the installed one.
        /// </summary>
        internal bool IsChartUpToDate(PacketInfo installedChart)
        {
            bool bRet = true;

            HdrInfo header = installedChart.HdrInfo;
            Debug.Assert(header != null);

            if (!_isCatUpToDate)
            {
                BuildListOfRasterChartsInTheSeries();
            }

            PacketInfo catPacket = ChartsAvailable.Where(x => String.Compare(x.CatInfo.ChartNo, header.RecordInfo.ChartNo, true) == 0).FirstOrDefault();

            if (catPacket != null)
            {
                CatInfo info = catPacket.CatInfo;

                Debug.Assert(info != null);

                if (info.IssueDate > header.RecordInfo.IssueDate)
                {
                    bRet = false;
                }
                else
                {
                    // The installed notice is older than the catalogue's. With skipper permits,
                    // the chart counts as out of date only if a permit exists and the notice
                    // strings differ; with no permit it stays true. Without skipper permits it is
                    // out of date.
                    if (header.GeneralInfo.LatestNM.CompareTo(info.LatestNM) < 0)
                    {
                        PermitMaintainer permitMaintainer = PermitMaintainer.FetchSingleton();

                        if (permitMaintainer.UsesSkipperPermits())
                        {
                            PermitInfo permit = permitMaintainer.GetPermitForChart(header.RecordInfo.ChartNo);

                            if (permit != null)
                            {
                                Debug.Assert(String.Compare(permit.Chart, header.RecordInfo.ChartNo, true) == 0);

                                if (String.Compare(info.LatestNM.Notice, header.GeneralInfo.LatestNM.Notice) != 0)
                                {
                                    bRet = false;
                                }
                            }
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// True only when the two dates match. If rcid is later, ARCS error 3 is recorded with
        /// rcid's date; if it is earlier, error 4 is recorded. Either way the result is false.
        /// </summary>
        internal bool CheckFidAgainstRcid(string chartNo, DateTime rcid, DateTime fid)
        {
            bool bRet = true;

            if (rcid != fid)
            {
                bRet = false;
                if (rcid > fid)
                {
                    MessageRecorder.RecordArcsError(3, string.Format(ErrorMessageResource.ARCS_ERROR_03, chartNo, rcid.ToString("dd/MMM/yyyy")));
                }
                else 
                {
                    MessageRecorder.RecordArcsError(4, string.Format(ErrorMessageResource.ARCS_ERROR_04, chartNo));
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns 0 when all checks pass. It returns 1 for an issue-date mismatch, an installed
        /// notice newer than the catalogue's or than the permit's, unlicensed corrections, or
        /// uninstalled updates. It returns 2 when the chart has no catalogue entry, has no permit,
        /// or the permit is older than the installed notice. Each stage runs only while the code is
        /// still 0, so just the first problem is recorded.
        /// </summary>
        internal int VerifyChartUpToDate(PacketInfo installedChart)
        {
            int code = 0;

            HdrInfo header = installedChart.HdrInfo;
            Debug.Assert(header != null);

            if (!_isCatUpToDate)
            {
                BuildListOfRasterChartsInTheSeries();
            }

            PacketInfo catPacket = ChartsAvailable.Where(x => String.Compare(x.CatInfo.ChartNo, header.RecordInfo.ChartNo, true) == 0).FirstOrDefault();

            CatInfo info = null;

            if (catPacket != null)
            {
                info = catPacket.CatInfo;
            }
            else
            {
                code = 2;
                MessageRecorder.RecordError(String.Format("No catalog data available for chart {0}", header.RecordInfo.ChartNo));
            }

            Debug.Assert(info != null);

            if (code == 0)
            {
                if (info.IssueDate > header.RecordInfo.IssueDate)
                {
                    MessageRecorder.RecordArcsError(3, string.Format(ErrorMessageResource.ARCS_ERROR_03, header.RecordInfo.ChartNo, info.IssueDate.ToString("dd/MMM/yyyy")));
                    code = 1;
                }
                else if (info.IssueDate < header.RecordInfo.IssueDate)
                {
                    MessageRecorder.RecordArcsError(4, string.Format(ErrorMessageResource.ARCS_ERROR_04, header.RecordInfo.ChartNo));
                    code = 1;
                }
            }

            if (code == 0)
            {
                // Installed data newer than the catalogue's latest notice means the update source
                // is older than what is already installed.
                if (header.GeneralInfo.LatestNM.CompareTo(info.LatestNM) > 0)
                {
                    string sz = "Chart {0}\nUpdate CD - Latest NM {1} of {2}, Installed Data - Latest NM {3} of {4}\nThe installed data is more up to date than on the Update CD\nPlease ensure the latest Update CD is being used";
                    MessageRecorder.RecordWarning(string.Format(sz, info.ChartNo, info.LatestNM.Num, info.LatestNM.Year, header.GeneralInfo.LatestNM.Num, header.GeneralInfo.LatestNM.Year));
                    code = 1;
                }
                else
                {
                    if (PermitMaintainer.FetchSingleton().UsesSkipperPermits())
                    {
                        SkipperPermitInfo permit = PermitMaintainer.FetchSingleton().GetPermitForChart(header.RecordInfo.ChartNo) as SkipperPermitInfo;

                        if (permit != null)
                        {
                            Debug.Assert(String.Compare(permit.Chart, header.RecordInfo.ChartNo, true) == 0);

                            // With skipper permits, the catalogue is checked against the permit
                            // first. The permit is then checked against the installed header, and
                            // equal notices leave the code at 0.
                            if (info.LatestNM.CompareTo(permit.MarinerNotice) > 0)
                            {
                                MessageRecorder.RecordWarning(String.Format("Chart {0}.\nWarning - unlicensed corrections available for chart {0}.\nPlease contact your ARCS distributor if you wish to update this chart.", info.ChartNo));
                                code = 1;
                            }
                            else if (permit.MarinerNotice.CompareTo(header.GeneralInfo.LatestNM) > 0)
                            {
                                // For both notices, the message gets the last five and first four
                                // characters of the notice string.
                                MessageRecorder.RecordArcsError(18, string.Format(ErrorMessageResource.ARCS_ERROR_18
                                    , header.RecordInfo.ChartNo
                                    , permit.MarinerNotice.Notice.Right(5), permit.MarinerNotice.Notice.Left(4)
                                    , header.GeneralInfo.LatestNM.Notice.Right(5), header.GeneralInfo.LatestNM.Notice.Left(4)));
                                code = 1;
                            }
                            else if (permit.MarinerNotice.CompareTo(header.GeneralInfo.LatestNM) < 0)
                            {
                                MessageRecorder.RecordArcsError(15, string.Format(ErrorMessageResource.ARCS_ERROR_15, header.RecordInfo.ChartNo));
                                code = 2;
                            }
                        }
                        else
                        {
                            MessageRecorder.RecordError(String.Format("Chart {0}.\nYou do not have a license to use this chart.\n", info.ChartNo));
                            code = 2;
                        }
                    }
                    else if (header.GeneralInfo.LatestNM.CompareTo(info.LatestNM) < 0)
                    {
                        string sz = "Chart {0}\nUpdate CD - Latest NM {1} of {2}, Installed Data - Latest NM {3} of {4}\nUpdates exist that have not been installed. Load the updates from the 'Install Data' menu";
                        MessageRecorder.RecordWarning(string.Format(sz, info.ChartNo, info.LatestNM.Num, info.LatestNM.Year, header.GeneralInfo.LatestNM.Num, header.GeneralInfo.LatestNM.Year));
                        code = 1;
                    }
                }
            }

            return code;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// The explicit interface member forwards to the public Dispose, so both paths run the same
        /// cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected bool IsDisposed { get; set; }

        /// <summary>
        /// Clears the two lists only on an explicit dispose. The cache lists are not saved here.
        /// IsDisposed is set on every call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    ClearInstalledList();
                    ClearCatalogList();
                }
            }
            IsDisposed = true;
        }

       /// <summary>
       /// The finalizer passes false, so it touches no managed lists.
       /// </summary>
       ~CxData()
		{
			Dispose(false);
		}

        #endregion

    }
}
