using System.Collections.Generic;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Holds a palette section of the overview header.
  /// </summary>
  public class PaletteInfo
  {
    #region Properties

    /// <summary>
    /// Gets the recordinfo of the first section.
    /// </summary>
    public RecordInfo RecordInfo { get; private set; }
    /// <summary>
    /// Gets the list of PaletteDataInfo instances that holds the palettedata per bitmap.
    /// </summary>
    public List<PaletteDataInfo> Data { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the palette of the overview header from the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer holding the overview header data.</param>
    /// <param name="packetInfo">The packet info.</param>
    /// <returns>An instance of the PaletteInfo class.</returns>
    internal static PaletteInfo FetchAndRead(byte[] buffer, PacketInfo packetInfo)
    {
      PaletteInfo pal = new PaletteInfo();
      pal.Read(buffer, packetInfo);
      return pal;
    }

    /// <summary>
    /// Initializes a new instance of the PaletteInfo class.
    /// </summary>
    private PaletteInfo()
    { }

    /// <summary>
    /// Reads the palette section of the overview header from the specified buffer into this instance.
    /// </summary>
    /// <param name="b">The buffer holding the overview header data.</param>
    /// <param name="packetInfo">The packet info.</param>
    private void Read(byte[] b, PacketInfo packetInfo)
    {
      // The section begins with a record info at offset 0. Palette data records follow at its
      // HcrfRecordLength.
      this.RecordInfo = RecordInfo.FetchAndRead(b, 0);

      PaletteDataInfo pal;
      this.Data = new List<PaletteDataInfo>();

      int byteOffset = this.RecordInfo.HcrfRecordLength;
      // Reads one record fewer than NumberFurtherRecords; a value of 0 or 1 leaves the list empty.
      for (int i = 0; i < this.RecordInfo.NumberFurtherRecords - 1; i++)
      {
        pal = PaletteDataInfo.FetchAndRead(b, byteOffset, packetInfo);
        // Each record's own RecordLength locates the next one, so records may differ in size.
        byteOffset += pal.RecordLength;
        this.Data.Add(pal);
      }
    }
  }
}
