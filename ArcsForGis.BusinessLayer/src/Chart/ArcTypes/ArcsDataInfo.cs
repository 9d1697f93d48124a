namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// The data of one chart being decoded: its packet, index and palette. The decoded raster is shared by the
  /// process (ArcsFileReader draws into it; ArcsDisplayChart keeps one per chart in Zennoren.Total).
  /// </summary>
  public class ArcsDataInfo
  {
    public static ChrInfo Raster { get; set; }

    public PacketInfo Packet { get; protected set; }
    public IndexInfo IndexChi { get; private set; }
    public PaletteInfo Palette { get; private set; }

    internal static ArcsDataInfo Fetch(PacketInfo packet)
    {
      return new ArcsDataInfo { Packet = packet };
    }

    protected ArcsDataInfo()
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
