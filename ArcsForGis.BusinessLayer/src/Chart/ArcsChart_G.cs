/*
 * Subclass of ArcsChart whose Decode reads palette, index and tiles through ArcsFileReader_G into
 * an ArcsDataInfo_G held on the instance; the base Create still handles the header, permit and
 * panel steps before calling it.
 */
using ArcsForGis.BusinessLayer.Chart.ArcTypes;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// ArcsChart decoding through ArcsFileReader_G into a raster of its own, ArcsDataInfo_G.Raster.
    /// </summary>
    public class ArcsChart_G : ArcsChart
    {
        public ArcsDataInfo_G ArcsDataInfo_G { get; private set; }

        public static new ArcsChart_G Fetch()
        {
            return new ArcsChart_G();
        }

        private ArcsChart_G()
        { }

        protected override bool Decode(string basePath, PacketInfo packet, int panelNo, int subPanelNo, bool checkCrcs)
        {
            ArcsFileReader_G reader = ArcsFileReader_G.FetchSingleton();
            // Each Decode replaces the held data with a new object built from this packet.
            ArcsDataInfo_G = ArcsDataInfo_G.Fetch(packet);
            uint crc = 0;
            return reader.ReadPaletteFileData(basePath + ".PAL", ArcsDataInfo_G)
                && reader.ReadIndexFileData(basePath + ".CHI", ArcsDataInfo_G, ref crc, false, checkCrcs)
                && reader.ReadChrFileData(basePath + ".CHR", ArcsDataInfo_G, panelNo, subPanelNo, checkCrcs);
        }
    }
}
