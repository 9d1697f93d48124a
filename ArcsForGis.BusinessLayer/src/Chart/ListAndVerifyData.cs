using System;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Lists the installed charts and verifies the data of those the user selects: every file is read, the index
    /// and tiles with their CRC checks, and each file's issue date is compared with the header's.
    /// </summary>
    public class ListAndVerifyData : DataInstallerBase
    {
        #region Get An Instance

        /// <summary>
        /// Method to fetch an instance of the ListAndVerifyData class. This always returns a new object.
        /// </summary>
        public static ListAndVerifyData Fetch()
        {
            return new ListAndVerifyData();
        }

        #endregion

        #region Constructor

        private ListAndVerifyData()
        {

        }
        #endregion

        #region Overrides

        /// <summary>
        /// Builds the installed list (when BuildInstalledList is set) and lists its charts.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            InstalledList = ListOf(_cxData.ChartsInstalled.Select(Detail).OrderBy(x => x.ChartNo));
        }
        #endregion

        #region Public Methods

        public int GetNumberOfChartsToVerify(bool isAllSelected)
        {
            return Selected(InstalledList, isAllSelected).Count();
        }

        /// <summary>
        /// Verify the charts selected by the user; only with the hardware key found, as the other installers.
        /// </summary>
        public void Verify(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            if (IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                VerifyCharts(isAllSelected, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
            }
        }
        #endregion

        #region Verification

        internal void VerifyCharts(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            if (GetNumberOfChartsToVerify(isAllSelected) == 0)
            {
                MessageRecorder.RecordWarning("Failed to verify charts since no charts have been selected!");
                return;
            }

            foreach (ChartDetail chart in Selected(InstalledList, isAllSelected))
            {
                StatusLogger.FetchSingleton().AddMessage(String.Format("Verifying Chart {0}.", chart.ChartNo));
                if (!VerifyChart(chart.ChartNo, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    MessageRecorder.RecordError(String.Format("Unable to read the data of chart {0}\nReload from chart CD.", chart.ChartNo));
                }
            }
            ArcsDataInfo.Raster = null;
        }

        /// <summary>
        /// False when a file cannot be read (or an encrypted chart has no permit). CRC and date mismatches are
        /// recorded by the reader and CxData as they are found.
        /// </summary>
        private bool VerifyChart(string chartNo, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            string basePath = CatalogHelper.GetDirectoryName(_registryHelper.GetArcsPath(), chartNo) + chartNo;
            PacketInfo packet = PacketInfo.Fetch();
            if (!_arcsFileReader.ReadHdrFileData(basePath + ".hdr", packet))
            {
                return false;
            }

            // An encrypted chart's palette and tiles are read with the chart key its permit gives.
            if (packet.HdrInfo.IsChartEncrypted() && !ArcsChart.CheckPermit(packet, true, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                return false;
            }

            for (short planIdx = 0; planIdx <= packet.HdrInfo.RecordInfo.NumPlans; planIdx++)
            {
                if (!_arcsFileReader.ReadPanFileData(basePath, packet, planIdx, false))
                {
                    return false;
                }
            }

            ArcsDataInfo dataInfo = ArcsDataInfo.Fetch(packet);
            uint crc = 0;
            // The raster is made anew for this chart's tiles, and no layout has panel -1: the whole chart is decoded.
            ArcsDataInfo.Raster = null;
            if (!_arcsFileReader.ReadPaletteFileData(basePath + ".PAL", dataInfo)
                || !_arcsFileReader.ReadIndexFileData(basePath + ".CHI", dataInfo, ref crc, false, true)
                || !_arcsFileReader.ReadChrFileData(basePath + ".CHR", dataInfo, -1, -1, true))
            {
                return false;
            }

            // The first file whose issue date is not the header's is reported.
            foreach (RecordInfo file in packet.LayoutInfoList.Select(x => x.Panel.RecordInfo).Concat(new[] { dataInfo.Palette.RecordInfo }))
            {
                if (!_cxData.CheckFidAgainstRcid(chartNo, packet.HdrInfo.RecordInfo.IssueDate, file.IssueDate))
                {
                    break;
                }
            }
            return true;
        }
        #endregion
    }
}
