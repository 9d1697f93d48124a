/*
 * Adds, removes and rebuilds installed charts, with every public action gated on IsKeyFound.
 * Initialise must run first, because it fills InstalledList and NonInstalledList, which the later
 * steps filter by the user's selection. Adding checks the CD at the chart source path against the
 * requested CD number, then copies each selected chart's folder, writes its publication date,
 * builds its GIS files and records it in CxData. ReadCd and InstallChart are static so that
 * InstallUpdateData can reuse them for Update CDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Installer that adds the catalogue's charts from the chart CDs, removes installed charts and rebuilds the
    /// chart list from the charts on disk. A chart CD holds each chart in the folder the ARCS folder has for it.
    /// </summary>
    public class InstallRasterData : DataInstallerBase
    {
        #region Get An Instance

        /// <summary>
        /// Method to fetch an instance of the InstallRasterData class. This always returns a new object!
        /// </summary>
        public static InstallRasterData Fetch()
        {
            return new InstallRasterData();
        }

        private InstallRasterData()
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Lists the installed charts, and the catalogue's charts not installed with the CD each is on.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            List<PacketInfo> catalogue = new List<PacketInfo>();
            string infoPath = _registryHelper.GetArcsPath() + ArcsForGisResource.InfoFileDirectory;
            // The catalogue file is read only when the pointer file was read. On failure an error
            // is recorded, but both lists are still built from whatever the catalogue holds.
            if (!_arcsFileReader.ReadPtrFileData(infoPath + ArcsForGisResource.PtrFile, catalogue)
                || !_arcsFileReader.ReadCatFileData(infoPath + ArcsForGisResource.CatFile, catalogue, true))
            {
                MessageRecorder.RecordError("Unable to read the chart catalogue.");
            }

            InstalledList = ListOf(_cxData.ChartsInstalled.Select(Detail));
            // Chart numbers are compared case-insensitively. Catalogue entries without CatInfo are
            // skipped, so they never appear as installable.
            var notInstalled = from a in catalogue
                               where a.CatInfo != null && !_cxData.ChartsInstalled.Any(x => String.Compare(x.HdrInfo.RecordInfo.ChartNo, a.CatInfo.ChartNo, true) == 0)
                               select new ChartDetail { ChartNo = a.CatInfo.ChartNo, CD = a.CatInfo.ChartCdNum, Title = a.CatInfo.MainTitle, Scale = "1:" + a.CatInfo.Scale };
            NonInstalledList = ListOf(notInstalled);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The CDs holding the charts selected for adding, with the number of charts on each.
        /// </summary>
        public Dictionary<string, int> GetCdsRequiredForAddingCharts(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // Without a key the caller gets an empty dictionary, so no CDs are requested.
            return IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound) ? GetCdsRequired(isAllSelected) : new Dictionary<string, int>();
        }

        /// <summary>
        /// Adds the selected charts of the given CD from the CD at the chart source path.
        /// </summary>
        public ChartInstallStatusType InstallChartsForCd(string cd, bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound)
                ? InstallCharts(cd, isAllSelected, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound) : ChartInstallStatusType.NoHardwareKey;
        }

        /// <summary>
        /// Rebuilds the GIS files and the cache list of the selected charts, all of them from what is on disk.
        /// </summary>
        public ChartInstallStatusType InstallChartsForDisk(string cd, bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            return IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound)
                ? RebuildChartList(isAllSelected, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound) : ChartInstallStatusType.NoHardwareKey;
        }

        public void RemoveSelectedCharts(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            if (IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                RemoveCharts(isAllSelected);
            }
        }

        #endregion

        #region Behind the hardware key check

        internal Dictionary<string, int> GetCdsRequired(bool isAllSelected)
        {
            // Charts are grouped by CD and counted per CD. For example, charts A and B on CD "3"
            // and chart C on CD "5" give {"3": 2, "5": 1}.
            return Selected(NonInstalledList, isAllSelected).GroupBy(x => x.CD).ToDictionary(x => x.Key, x => x.Count());
        }

        internal ChartInstallStatusType InstallCharts(string cd, bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            string sourcePath = _registryHelper.GetChartSourcePath().BuildTerminatedFolderPath();
            CdvInfo cdv = ReadCd(sourcePath);
            if (cdv == null)
            {
                return ChartInstallStatusType.IncorrectPath;
            }
            // The CD number must match case-insensitively. The one exception is the "UPDATE"
            // request, which accepts any CD whose format is HCRF_B, whatever its number.
            if (String.Compare(cdv.CdNumber, cd, true) != 0 && !(cd == "UPDATE" && cdv.Format == FormatType.HCRF_B))
            {
                MessageRecorder.RecordError(String.Format("The CD at {0} is {1}, not {2}.", sourcePath, cdv.CdNumber, cd));
                return ChartInstallStatusType.CdIssue;
            }

            ChartInstallStatusType status = ChartInstallStatusType.Success;
            // The selection is snapshotted with ToList before installing. A failing chart does not
            // stop the loop, and the status of the last failure is returned. For example, results
            // Success, CdIssue, Success return CdIssue.
            foreach (ChartDetail chart in Selected(NonInstalledList, isAllSelected).Where(x => x.CD == cd).ToList())
            {
                StatusLogger.FetchSingleton().AddMessage(String.Format("Installing Chart {0}.", chart.ChartNo));
                ChartInstallStatusType chartStatus = InstallChart(sourcePath, chart.ChartNo, cdv, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                if (chartStatus != ChartInstallStatusType.Success)
                {
                    status = chartStatus;
                }
            }
            return status;
        }

        internal ChartInstallStatusType RebuildChartList(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // When all charts are selected, selected stays null. The filter below short-circuits
            // on isAllSelected, so Contains is never called on null.
            List<string> selected = isAllSelected ? null : Selected(InstalledList, false).Select(x => x.ChartNo).ToList();
            if (isAllSelected)
            {
                // A full rebuild starts from an empty chart list. A partial rebuild removes only
                // the selected charts' entries, in the loop below.
                _cxData.FullChartList.ArcsDisplayDataEntryList.Clear();
            }
            _cxData.ResetInstUpToDate();
            // The installed list is rebuilt from disk before the loop, so only charts found there
            // are rebuilt.
            _cxData.BuildListOfInstalledCharts();

            ChartInstallStatusType status = ChartInstallStatusType.Success;
            FileBuilder builder = FileBuilder.Fetch();
            foreach (string chartNo in _cxData.ChartsInstalled.Select(x => x.HdrInfo.RecordInfo.ChartNo).Where(x => isAllSelected || selected.Contains(x)).ToList())
            {
                StatusLogger.FetchSingleton().AddMessage(String.Format("Building Files For Chart {0}.", chartNo));
                // The old list entry is dropped before the rebuild. Its key is the chart's
                // relative folder plus the chart number, built with an empty root path.
                _cxData.FullChartList.RemoveEntryForChart(CatalogHelper.GetDirectoryName("", chartNo) + chartNo, false);
                if (!builder.BuildChartFiles(chartNo, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    // A failed build does not stop the remaining charts from being rebuilt.
                    status = ChartInstallStatusType.AddFailedCreationContinueToInstall;
                }
            }
            return status;
        }

        internal void RemoveCharts(bool isAllSelected)
        {
            FileBuilder builder = FileBuilder.Fetch();
            // The selection is snapshotted with ToList before any chart is removed. A failure is
            // recorded, and the loop moves on to the next chart.
            foreach (ChartDetail chart in Selected(InstalledList, isAllSelected).ToList())
            {
                StatusLogger.FetchSingleton().AddMessage(String.Format("Removing Chart {0}.", chart.ChartNo));
                if (!builder.RemoveChartData(chart.ChartNo))
                {
                    MessageRecorder.RecordError(String.Format("Unable to remove chart {0}.", chart.ChartNo));
                }
            }
        }

        #endregion

        #region Shared with InstallUpdateData

        /// <summary>
        /// The CD at the source path; null, with an error recorded, when there is none.
        /// </summary>
        internal static CdvInfo ReadCd(string sourcePath)
        {
            CdvInfo cdv = null;
            if (!ArcsFileReader.FetchSingleton().ReadCdvFileData(sourcePath + ArcsForGisResource.CdvFile, ref cdv))
            {
                MessageRecorder.RecordError(String.Format("No valid CD found at {0}.", sourcePath));
                // The reader may have set cdv before failing, so it is cleared to keep the
                // null-on-failure rule.
                cdv = null;
            }
            return cdv;
        }

        /// <summary>
        /// Replaces the chart's folder with the CD's, writes its date of publication and GIS files and lists it
        /// as installed. A chart whose GIS files cannot be built is removed again.
        /// </summary>
        internal static ChartInstallStatusType InstallChart(string sourcePath, string chartNo, CdvInfo cdv, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // The folder path is joined directly to file names below, so it serves as a prefix for
            // each copied file.
            string destination = CatalogHelper.GetDirectoryName(RegistryHelper.FetchSingleton().GetArcsPath(), chartNo);
            FileBuilder builder = FileBuilder.Fetch();
            // An existing installation is removed first. If that fails, the chart is left as it
            // was, and the install stops with DeleteFailedContinueToInstall.
            if (Directory.Exists(destination) && !builder.RemoveChartData(chartNo))
            {
                MessageRecorder.RecordError(String.Format("Unable to remove the installed data of chart {0}.", chartNo));
                return ChartInstallStatusType.DeleteFailedContinueToInstall;
            }

            bool added = true;
            try
            {
                Directory.CreateDirectory(destination);
                foreach (FileInfo file in new DirectoryInfo(CatalogHelper.GetDirectoryName(sourcePath, chartNo)).GetFiles())
                {
                    // Existing files are overwritten. Copies keep the source's attributes, so the
                    // read-only flag is cleared to let later removal or replacement succeed.
                    FileInfo copy = file.CopyTo(destination + file.Name, true);
                    copy.Attributes &= ~FileAttributes.ReadOnly;
                }
            }
            catch
            {
                MessageRecorder.RecordError(String.Format("Unable to copy chart {0} from {1}.", chartNo, sourcePath));
                added = false;
            }

            CxData cxData = CxData.FetchSingleton();
            if (added)
            {
                // The publication date from the CD is written only after a full copy and before
                // the GIS files are built.
                cxData.WriteDoPFile(chartNo, cdv);
                added = builder.BuildChartFiles(chartNo, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
            }
            if (!added)
            {
                // Whatever was copied or built is removed again, so a half-installed chart is not
                // left on disk.
                builder.RemoveChartData(chartNo);
                return ChartInstallStatusType.AddFailedCreationContinueToInstall;
            }
            // Only a chart that was fully copied and built is recorded as installed.
            cxData.UpdateInstalledChartInfoForChart(chartNo);
            return ChartInstallStatusType.Success;
        }

        #endregion
    }
}
