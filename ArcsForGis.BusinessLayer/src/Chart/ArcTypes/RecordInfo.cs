using System;
using ArcsForGis.Common;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// The record header that starts every HCRF file (.hdr, .Pnn, .Nnn, .PAL).
  /// </summary>
  public class RecordInfo : IHcrfRecordLength
  {
    #region Properties

    /// <summary>
    /// Gets the chart number.
    /// </summary>
    public string ChartNo { get; private set; }

    /// <summary>
    /// Gets the two letter code of the producing country.
    /// </summary>
    public string Country { get; private set; }

    /// <summary>
    /// Gets the issue date; DateTime.MinValue when the file gives none.
    /// </summary>
    public DateTime IssueDate { get; private set; }

    /// <summary>
    /// Gets the number of plans after the main panel (.P00), so the panel files run from .P00 to .P[NumPlans].
    /// </summary>
    public int NumPlans { get; private set; }

    /// <summary>
    /// Gets the number of records in the file, this one included.
    /// </summary>
    public int NumberFurtherRecords { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the record header from the specified buffer.
    /// </summary>
    /// <param name="b">The buffer holding the file data.</param>
    /// <param name="byteOffset">The byte offset of the record within the buffer.</param>
    /// <returns>An instance of the RecordInfo class.</returns>
    internal static RecordInfo FetchAndRead(byte[] b, int byteOffset)
    {
      RecordInfo ri = new RecordInfo();
      ri.Read(b, byteOffset);
      return ri;
    }

    /// <summary>
    /// Initializes a new instance of the RecordInfo class.
    /// </summary>
    private RecordInfo()
    { }

    /// <summary>
    /// Reads the record header.
    /// Record read: Chart number (8) + Country (2) + Issue date yyyyMMdd (8) + Number of plans (2)
    /// + Number of records (5) + blank (20) + end of record (3).
    /// </summary>
    /// <param name="b">The buffer holding the file data.</param>
    /// <param name="byteOffset">The byte offset of the record within the buffer.</param>
    private void Read(byte[] b, int byteOffset)
    {
      this.ChartNo = b.ConvertToAsciiString(byteOffset, 8).Trim();
      this.Country = b.ConvertToAsciiString(byteOffset + 8, 2).Trim();
      this.IssueDate = HcrfFormatFunctions.ConvertToDateTime(b, byteOffset + 10);
      this.NumPlans = b.ConvertToInt(byteOffset + 18, 2);
      this.NumberFurtherRecords = b.ConvertToInt(byteOffset + 20, 5);

      System.Diagnostics.Debug.Assert(HcrfFormatFunctions.IsEndOfRecord(b, byteOffset + 45) == true);
    }

    #region IHcrfRecordLength

    /// <summary>
    /// The length of the HCRF record in bytes.
    /// </summary>
    public int HcrfRecordLength
    {
      get { return 48; }
    }
    #endregion
  }
}
