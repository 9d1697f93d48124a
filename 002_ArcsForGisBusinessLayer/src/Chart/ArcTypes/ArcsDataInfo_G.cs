namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// The data of one chart being decoded by ArcsFileReader_G: its packet, index, palette and its own raster.
  /// </summary>
  public class ArcsDataInfo_G
  {
    public ChrInfo Raster { get; set; }

    public PacketInfo Packet { get; private set; }
    public IndexInfo IndexChi { get; private set; }
    public PaletteInfo Palette { get; private set; }

    internal static ArcsDataInfo_G Fetch(PacketInfo packet)
    {
      return new ArcsDataInfo_G { Packet = packet };
    }

    private ArcsDataInfo_G()
    { }

    /// <summary>
    /// Reads the index records and CRC of a .CHI file; false when it is too short to hold the CRC.
    /// </summary>
    internal bool ReadIndexChiData(byte[] data)
    {
      IndexChi = data.Length < 4 ? null : IndexInfo.FetchAndRead(data);
      return IndexChi != null;
    }

    internal bool ReadPaletteData(byte[] data)
    {
      Palette = PaletteInfo.FetchAndRead(data, Packet);
      return Palette != null;
    }
  }
}
