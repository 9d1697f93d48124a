using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Holds all information coming from the overview header.
  /// </summary>
  public class HdrInfo
  {
    #region Private variables.

    char _CHR; // Protection key control flag for RI System charts (0 or 1)
    char _LOR; // Protection key control flag for ECS-ENC-SEN-USER-LICE-PERM
    char _UPR; // Protection control flag for printed charts (2 or 3)
    char _CHI; // Protection control flag for charts ordered, viewed or printed using subscription method (4 or 5)
    char _LOI; // Protection control flag for charts ordered, viewed or printed using subscription method (4 or 5)
    char _UPI; // Protection key control flag for RI System charts (0 or 1)
    char _PAL; // Protection control flag for AML overlays containing locked records (6 or 7)
    char _PXX; // Protection key control flag for RI System PAL records (0 or 1)
    char _NXX; // Used in RI DNC charts (0 or 1)

    #endregion Private variables.

    #region Properties

    /// <summary>
    /// Gets the record info of the overview header.
    /// </summary>
    public RecordInfo RecordInfo { get; private set; }
    /// <summary>
    /// Gets the general information of the overview header.
    /// </summary>
    public GeneralInfo GeneralInfo { get; private set; }
    /// <summary>
    /// Gets the explanatory text of the overview header.
    /// </summary>
    public ExplanatoryTextInfo ExplanatoryTextInfo { get; private set; }
    /// <summary>
    /// Gets the protection control code of the overview header.
    /// </summary>
    public string ProtectionControlCode { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the overview header according the specifications from the specified data buffer.
    /// </summary>
    /// <param name="buffer">The buffer holding the overview header data.</param>
    /// <returns>An instance of the HdrInfo class.</returns>
    internal static HdrInfo FetchAndRead(byte[] buffer)
    {
      HdrInfo hdr = new HdrInfo();
      hdr.Read(buffer);
      return hdr;
    }

    /// <summary>
    /// Initializes a new instance of the HdrInfo class.
    /// </summary>
    private HdrInfo()
    { }

    /// <summary>
    /// Reads the overview header from the specified buffer into this instance.
    /// The header consists out of the record info, the general info, the explanatory text info and the data protection record.
    /// </summary>
    /// <param name="b">The buffer holding the overview header data.</param>
    private void Read(byte[] b)
    {
      this.RecordInfo = RecordInfo.FetchAndRead(b, 0);
      this.GeneralInfo = GeneralInfo.FetchAndRead(b, 48);

      int byteOffset;
      this.ExplanatoryTextInfo = ExplanatoryTextInfo.FetchAndRead(b, 201, out byteOffset);
      this.ReadDataProtectionRecord(b, byteOffset);
    }

    /// <summary>
    /// Reads the data protection record from the specified buffer.
    /// Record read: Data Protection Record: CHR LOR UPR CHI LOI UPI PAL PXX NXX ProtectionControlCode {add 9 to find the beginning of the next record + 4 for NM week number + 4 for the register check}.
    /// </summary>
    /// <param name="b">The buffer (header data) from which the data is read.</param>
    /// <param name="byteOffset">The byte offset within the specified buffer.</param>
    private void ReadDataProtectionRecord(byte[] b, int byteOffset)
    {
      this._CHR = System.Convert.ToChar(b[byteOffset]);
      this._LOR = System.Convert.ToChar(b[byteOffset + 1]);
      this._UPR = System.Convert.ToChar(b[byteOffset + 2]);
      this._CHI = System.Convert.ToChar(b[byteOffset + 3]);
      this._LOI = System.Convert.ToChar(b[byteOffset + 4]);
      this._UPI = System.Convert.ToChar(b[byteOffset + 5]);
      this._PAL = System.Convert.ToChar(b[byteOffset + 6]);
      this._PXX = System.Convert.ToChar(b[byteOffset + 7]);
      this._NXX = System.Convert.ToChar(b[byteOffset + 8]);
      this.ProtectionControlCode = b.ConvertToAsciiString(byteOffset + 9, 8).Trim();

      System.Diagnostics.Debug.Assert(HcrfFormatFunctions.IsEndOfRecord(b, byteOffset + 17) == true);
    }

    public bool IsChartEncrypted()
    {
      return !(this._CHI == '0' && this._UPR == '0' && this._PAL == '0' && this._PXX == '0') || this._NXX != '0';
    }
  }
}
