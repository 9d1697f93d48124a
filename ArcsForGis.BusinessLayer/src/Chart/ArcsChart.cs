using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Decodes one panel of an installed chart into a raster: through ArcsFileReader into the process-wide
    /// ArcsDataInfo.Raster, which is kept in Zennoren.Total under the panel's .adm path without its extension.
    /// </summary>
    public class ArcsChart
    {
        public static ArcsChart Fetch()
        {
            return new ArcsChart();
        }

        protected ArcsChart()
        { }

        /// <summary>
        /// Reads the chart's header, for an encrypted chart the key from its permit, then the panel file, palette,
        /// index and tiles. False when a file is missing or unreadable, no permit gives the key, or (checkCrcs) a
        /// CRC does not match.
        /// </summary>
        /// <param name="basePath">Chart folder and chart number; each file adds its extension.</param>
        /// <param name="subPanelNo">-1 for a panel without sub-panels.</param>
        /// <param name="context">Not used; both callers pass null.</param>
        public bool Create(string basePath, int panelNo, int subPanelNo, bool checkCrcs, object context, bool bIgnorePIN,
            bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            PacketInfo packet = PacketInfo.Fetch();
            ArcsFileReader reader = ArcsFileReader.FetchSingleton();
            using (MessageListener errors = MessageListener.CreateAndRegister())
            {
                return reader.ReadHdrFileData(basePath + ".hdr", packet)
                    && (!packet.HdrInfo.IsChartEncrypted() || CheckPermit(packet, bIgnorePIN, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                    && reader.ReadPanFileData(basePath, packet, (short)panelNo)
                    && Decode(basePath, packet, panelNo, subPanelNo, checkCrcs)
                    && !errors.MessageList.Any(x => x.MessageType == MessageType.Error);
            }
        }

        /// <summary>
        /// Reads palette, index and tiles of the panel into the raster.
        /// </summary>
        protected virtual bool Decode(string basePath, PacketInfo packet, int panelNo, int subPanelNo, bool checkCrcs)
        {
            ArcsFileReader reader = ArcsFileReader.FetchSingleton();
            ArcsDataInfo dataInfo = ArcsDataInfo.Fetch(packet);
            uint crc = 0;
            ArcsDataInfo.Raster = null;
            Zennoren._Name = string.Format(subPanelNo < 0 ? "{0}-{1}.adm" : "{0}-{1}-{2}.adm", basePath, panelNo, subPanelNo);
            return reader.ReadPaletteFileData(basePath + ".PAL", dataInfo)
                && reader.ReadIndexFileData(basePath + ".CHI", dataInfo, ref crc, false, checkCrcs)
                && reader.ReadChrFileData(basePath + ".CHR", dataInfo, panelNo, subPanelNo, checkCrcs);
        }

        internal static bool CheckPermit(PacketInfo packet, bool bIgnorePIN, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            PermitInfo permitInfo = PermitMaintainer.FetchSingleton().GetPermitForChart(packet.HdrInfo.RecordInfo.ChartNo);
            return permitInfo != null && permitInfo.CheckPermit(packet, bIgnorePIN, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
        }
    }
}
