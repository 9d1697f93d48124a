using System;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// One chart's entry in the catalogue file.
  /// </summary>
  public class CatInfo
  {
    #region Properties

    public string ChartNo { get; private set; }
    public string Country { get; private set; }
    public DateTime IssueDate { get; private set; }
    public DateTime EditionDate { get; private set; }

    /// <summary>
    /// Gets the date of the latest correction; DateTime.MinValue when the chart has none.
    /// </summary>
    public DateTime LatestCorrectionDate { get; private set; }
    public DateTime FileN00Date { get; private set; }
    public MarinerNotice LatestNM { get; private set; }

    public string MainTitle { get; private set; }
    public string IntNo { get; private set; }
    public string ChartCdNum { get; private set; }
    public int Scale { get; private set; }
    public int NumPlans { get; private set; }
    public string DepthUnitStr { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the catalogue entry that starts at the given offset.
    /// </summary>
    /// <param name="b">The catalogue file data.</param>
    /// <param name="byteOffset">The offset of the entry, taken from the pointer file.</param>
    /// <param name="readAll">False reads only what the up-to-date checks need (chart number, country, dates, latest notice).</param>
    /// <returns>An instance of the CatInfo class, null if the entry cannot be read.</returns>
    internal static CatInfo FetchAndRead(byte[] b, int byteOffset, bool readAll)
    {
      CatInfo cat = new CatInfo();
      if (!cat.Read(b, byteOffset, readAll))
      {
        cat = null;
      }
      return cat;
    }

    /// <summary>
    /// Initializes a new instance of the CatInfo class.
    /// </summary>
    private CatInfo()
    { }

    /// <summary>
    /// Record read: Chart number (8) + Country (2) + Issue date (8) + Edition date (8) + Latest correction date (8)
    /// + N00 file date (8) + Latest NM YYYYNNNNN (9) + Main title (100) + INT number (5) + Chart CD number (10)
    /// + Scale (8) + Number of plans (2) + Depth units (10) + end of record (3); dates are yyyyMMdd.
    /// </summary>
    private bool Read(byte[] b, int offset, bool readAll)
    {
      if (offset < 0 || !HcrfFormatFunctions.IsEndOfRecord(b, offset + 186))
      {
        return false;
      }
      this.ChartNo = b.ConvertToAsciiString(offset, 8).Trim();
      this.Country = b.ConvertToAsciiString(offset + 8, 2).Trim();
      this.IssueDate = HcrfFormatFunctions.ConvertToDateTime(b, offset + 10);
      this.EditionDate = HcrfFormatFunctions.ConvertToDateTime(b, offset + 18);
      this.LatestCorrectionDate = HcrfFormatFunctions.ConvertToDateTime(b, offset + 26);
      this.FileN00Date = HcrfFormatFunctions.ConvertToDateTime(b, offset + 34);
      this.LatestNM = MarinerNotice.FetchAndRead(b, offset + 42);
      if (readAll)
      {
        this.MainTitle = b.ConvertToAsciiString(offset + 51, 100).Trim();
        this.IntNo = b.ConvertToAsciiString(offset + 151, 5).Trim();
        this.ChartCdNum = b.ConvertToAsciiString(offset + 156, 10).Trim();
        this.Scale = b.ConvertToInt(offset + 166, 8);
        this.NumPlans = b.ConvertToInt(offset + 174, 2);
        this.DepthUnitStr = b.ConvertToAsciiString(offset + 176, 10).Trim();
      }
      return true;
    }
  }
}
