using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Explanatory text information.
  /// Gives information about the chart data like charting policy etc.
  /// </summary>
  public class ExplanatoryTextInfo
  {
    #region Properties

    /// <summary>
    /// Gets the explanatory text.
    /// </summary>
    public string ExplanatoryText { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the explanatory text information of the overview header from the specified buffer.
    /// </summary>
    /// <param name="b">The buffer (header data) from which the data is read.</param>
    /// <param name="byteOffset">The byte offset within the specified buffer.</param>
    /// <param name="byteOffsetNextRecord">The byte offset in the buffer of the next record.</param>
    /// <returns>An instance of the ExplanatoryTextInfo class.</returns>
    internal static ExplanatoryTextInfo FetchAndRead(byte[] b, int byteOffset, out int byteOffsetNextRecord)
    {
      ExplanatoryTextInfo eti = new ExplanatoryTextInfo();
      eti.Read(b, byteOffset, out byteOffsetNextRecord);
      return eti;
    }

    /// <summary>
    /// Initializes a new instance of the ExplanatoryTextInfo class.
    /// </summary>
    private ExplanatoryTextInfo()
    { }

    /// <summary>
    /// Reads the explanatory text info from the specified buffer.
    /// Record read: Explanatory Text {add 3 to find the beginning of the next record}.
    /// </summary>
    /// <param name="b">The buffer (header data) from which the data is read.</param>
    /// <param name="byteOffset">The byte offset within the specified buffer.</param>
    /// <param name="byteOffsetNextRecord">The byte offset in the buffer of the next record.</param>
    private void Read(byte[] b, int byteOffset, out int byteOffsetNextRecord)
    {
      // -1 tells the caller that no end-of-record marker was found, so no following record can be
      // located.
      byteOffsetNextRecord = -1;

      int i = byteOffset;
      int? endOfRecord = null;
      // Scans byte by byte from byteOffset for the first end-of-record marker, and stops at the
      // buffer end if there is none.
      while (!endOfRecord.HasValue && (i < b.Length))
      {
        if (HcrfFormatFunctions.IsEndOfRecord(b, i))
        {
          endOfRecord = i;
        }
        i++;
      }

      if (endOfRecord.HasValue)
      {
        // The next record starts 3 bytes past the marker position, e.g. a marker at 200 gives 203.
        byteOffsetNextRecord = endOfRecord.Value + 3;

        // The text runs from byteOffset up to, but not including, the marker. A marker found at
        // byteOffset itself yields an empty string.
        this.ExplanatoryText = b.ConvertToAsciiString(byteOffset, endOfRecord.Value - byteOffset).Trim();
      }
      else
      {
        // Without a marker the text is empty and byteOffsetNextRecord stays -1.
        this.ExplanatoryText = string.Empty;
      }
    }
  }
}
