using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// One record of the pointer file: a chart number and the offset of its entry in the catalogue file.
  /// </summary>
  public class PtrInfo
  {
    /// <summary>
    /// Gets the chart number.
    /// </summary>
    public string ChartNo { get; private set; }

    /// <summary>
    /// Gets the byte offset of the chart's entry in the catalogue file.
    /// </summary>
    public int ByteOffset { get; private set; }

    /// <summary>
    /// Fetches and reads an 18 byte pointer record: Chart number (8) + Offset (7) + end of record (3).
    /// </summary>
    /// <param name="b">The record.</param>
    /// <returns>An instance of the PtrInfo class, null if the record cannot be read.</returns>
    internal static PtrInfo FetchAndRead(byte[] b)
    {
      PtrInfo ptr = new PtrInfo();
      int offset;
      ptr.ChartNo = b.ConvertToAsciiString(0, 8).Trim();
      if (ptr.ChartNo.Length == 0 || !int.TryParse(b.ConvertToAsciiString(8, 7).Trim(), out offset))
      {
        return null;
      }
      ptr.ByteOffset = offset;
      return ptr;
    }

    /// <summary>
    /// Initializes a new instance of the PtrInfo class.
    /// </summary>
    private PtrInfo()
    { }
  }
}
