namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// The data of one chart being decoded by ArcsFileReader_G, which draws into the instance's own raster.
  /// </summary>
  public class ArcsDataInfo_G : ArcsDataInfo
  {
    public new ChrInfo Raster { get; set; }

    internal static new ArcsDataInfo_G Fetch(PacketInfo packet)
    {
      return new ArcsDataInfo_G { Packet = packet };
    }

    private ArcsDataInfo_G()
    { }
  }
}
