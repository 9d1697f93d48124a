using ArcsForGis.Common;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Fixed-layout panel general record: 251 bytes of fields, then an end-of-record marker at
  /// position 251. HcrfRecordLength adds 3 more bytes to reach the next record.
  /// </summary>
  public class PanelGeneralInfo : IHcrfRecordLength
  {
    #region Properties

    /// <summary>
    /// Description of Panel.
    /// </summary>
    public string PanelTitle { get; private set; }

    /// <summary>
    /// Type of projection.
    /// Possible values are:
    ///  LL - Latitude Longitude
    ///    TM - Transverse Mercator
    ///    LC - Lambert Conic
    ///    PC - Polar Sterographic
    ///    SO - Sinusodial
    /// </summary>
    public string Projection { get; private set; }

    /// <summary>
    /// Name of spheroid. (always “WGS84”)
    /// </summary>
    public string SpheroidName { get; private set; }

    /// <summary>
    /// Map projection parameters. Set to e4 * 1.000 000 000 (8 digits 4 decimal places).
    /// The use of each parameter varies depending on the map projection used.
    /// 1. For transverse mercator : longitude of central meridian
    /// 2. For lambert conformal conic, polyconic, albers conical eqal-area, etc. : longitude of central meridian
    /// 3. For polar sterographic : longitude that the true scale is of lateral direction
    /// 4. For sinusoidal : not used
    /// </summary>
    public string ProjectionParameter1 { get; private set; }

    /// <summary>
    /// Map projection parameters. Set to e5 * 1.000 000 000 (8 digits 4 decimal places) as default.
    /// The use of each parameter varies depending on the map projection used.
    /// 1. For transverse mercator : scale factor
    /// 2. For lambert conformal conic: latitude of southern standard parallel
    /// 3. For polar sterographic : not used
    /// 4. For sinusoidal : not used
    /// </summary>
    public string ProjectionParameter2 { get; private set; }

    /// <summary>
    /// Map projection parameters. Set to e4 * 1.000 000 000 (8 digits 4 decimal places) as default.
    /// The use of each parameter varies depending on the map projection used.
    /// 1. For transverse mercator : latitude of reference cordinate
    /// 2. For lambert conformal conic: latitude of southern standard parallel
    /// 3. For polar sterographic : not used
    /// 4. For sinusoidal : not used
    /// </summary>
    public string ProjectionParameter3 { get; private set; }

    /// <summary>
    /// Map projection parameters. Set to e4 * 1.000 000 000 (8 digits 4 decimal places) as default.
    /// The use of each parameter varies depending on the map projection used.
    /// 1. For transverse mercator : not used(Default 0)
    /// 2. For lambert conformal conic: longitude of central standard parallel
    /// 3. For polar sterographic : not used
    /// 4. For sinusoidal : not used
    /// </summary>
    public string ProjectionParameter4 { get; private set; }
    
    /// <summary>
    /// Datum used for this chart panel. Always “WGS84”.
    /// </summary>
    public string HorizontalDatum { get; private set; }

    /// <summary>
    /// Only blank for datums with no subrea. For other datums always the 2 digit subarea code.
    /// </summary>
    public string HorizontalDatumSubArea { get; private set; }

    /// <summary>
    /// Sub Panel Number : In case the chart panel has more than 99 tiles both X and Y, this is the ordinal of sub panel. 
    /// Starts from 1.
    /// </summary>
    public short SubPanelNumber { get; private set; }

    /// <summary>
    /// Total number of sub panels. Value of this filed is "0" if more than 99 tiles in either X or Y directions.
    /// </summary>
    public short TotalNumberOfSubPanels { get; private set; }

    /// <summary>
    /// Variable a of spheroid, semi-major axis (meter).
    /// </summary>
    public double SpheroidVariableA { get; private set; }

    /// <summary>
    /// Variable e of spheroid.
    /// </summary>
    public double SpheroidVariableE { get; private set; } // 0.00000001

    /// <summary>
    /// Specifies the reference scale for chart panel.
    /// E.g. for chart scale 1: 123456 it is 123456.
    /// </summary>
    public int Scale { get; private set; }

    /// <summary>
    /// Depth unit. Always 3 ("F").
    /// </summary>
    public short DepthUnits { get; private set; }

    /// <summary>
    /// Depth datum. Typically 32
    /// </summary>
    public short DepthDatum { get; private set; }

    /// <summary>
    /// Height unit. Always ASCII “3” (for Altitude above Datum and feet) or “8” (for meters)
    /// </summary>
    public short HeightUnits { get; private set; }

    /// <summary>
    /// Height datum. For chart data based on HDWGS84 the only permitted value is 72. Older editions of UK charts use 73.
    /// </summary>
    public short HeightDatum { get; private set; }

    //==========================
    // Datum Shift information
    //==========================
    //Wgs84_Shift_NS
    // North-South shift between stored datum and the WGS 84 Datum in seconds of arc at the central meridian of the Geographic Coverage.
    // Positive shift is towards north. Sld Value = (Shift * 3600) * 10^4.
    // Ignored if Datum Code = WGS or ARS
    public double Wgs84Shift_NS { get; private set; }

    //Wgs84_Shift_EW
    // East-West shift between stored datum and the WGS 84 Datum in seconds of arc at the central meridian of the Geographic Coverage.
    // Positive shift is towards East. Sld Value = (Shift * 3600) * 10^4.
    // Ignored if Datum Code = WGS or ARS
    public double Wgs84Shift_EW { get; private set; }

    //Wgs84_Shift_NS_Accuracy
    // Expected accuracy of North-South datum shift in arc seconds. Sld value = (Value * 3600) * 10000.
    // Ignored if Datum Code = WGS or ARS
    public double Wgs84Shift_NS_Accuracy { get; private set; }

    //Wgs84_Shift_EW_Accuracy
    // Expected accuracy of East-West datum shift in arc seconds. Sld value = (Value * 3600) * 10000.
    // Ignored if Datum Code = WGS or ARS
    public double Wgs84Shift_EW_Accuracy { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the chart general information from the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer to read from.</param>
    /// <param name="offset">The offset within the buffer.</param>
    /// <returns>An instance of the PanelGeneralInfo class.</returns>
    internal static PanelGeneralInfo FetchAndRead(byte[] buffer, int offset)
    {
      // Returns null instead of a partly filled instance when the end-of-record marker is not at
      // offset + 251.
      PanelGeneralInfo pgInst = new PanelGeneralInfo();
      if (pgInst.Read(buffer, offset) == false)
      {
        pgInst = null;
      }
      return pgInst;
    }

    /// <summary>
    /// Fetches a PanelGeneralInfo object.
    /// </summary>
    /// <returns>An instance of the PanelGeneralInfo class.</returns>
    internal static PanelGeneralInfo Fetch()
    {
      // Returns an instance with every property at its default (null strings, zero numbers), for
      // use when no record is read.
      return new PanelGeneralInfo();
    }

    /// <summary>
    /// Initializes a new instance of the PanelGeneralInfo class.
    /// </summary>
    private PanelGeneralInfo()
      : base()
    { }

    /// <summary>
    /// Reads the panel general information record from the specified array at the given offset.
    /// Record read: subpanel number, total number of subpanels, panel title, projection, spheroid, 
    /// projection parameter1, projection parameter2, projection parameter3, projection parameter4, numeric value of magnification, 
    /// wgs84 shift n-s, wgs84 shift e-w, wgs84 shift n-s accuracy, wgs84 shift e-w accuracy {add 97 to find the beginning of the next record}.
    /// </summary>
    /// <param name="b">The buffer to read from.</param>
    /// <param name="offset">The offset within the buffer.</param>
    /// <returns>True if operation is succesful, false if not.</returns>
    private bool Read(byte[] b, int offset)
    {
      // Subpanel number and total are each read from a single byte.
      this.SubPanelNumber = b.ConvertToShort(offset, 1);
      this.TotalNumberOfSubPanels = b.ConvertToShort(offset + 1, 1);
      // Each offset is the previous offset plus the previous width, e.g. 104 + 30 = 134 for
      // spheroid a. Widening any field shifts every later offset, the marker position and
      // HcrfRecordLength.
      this.PanelTitle = b.ConvertToAsciiString(offset + 2, 100).Trim();
      this.Projection = b.ConvertToAsciiString(offset + 102, 2).Trim();
      this.SpheroidName = b.ConvertToAsciiString(offset + 104, 30).Trim();
      this.SpheroidVariableA = b.ConvertToDouble(offset + 134, 13);
      this.SpheroidVariableE = b.ConvertToDouble(offset + 147, 12);
      this.Scale = b.ConvertToInt(offset + 159, 8);
      // The four projection parameters are kept as trimmed 12-byte text, not parsed into numbers.
      this.ProjectionParameter1 = b.ConvertToAsciiString(offset + 167, 12).Trim();
      this.ProjectionParameter2 = b.ConvertToAsciiString(offset + 179, 12).Trim();
      this.ProjectionParameter3 = b.ConvertToAsciiString(offset + 191, 12).Trim();
      this.ProjectionParameter4 = b.ConvertToAsciiString(offset + 203, 12).Trim();
      // A blank fourth parameter becomes "0", its documented default. Parameters 1 to 3 may remain
      // empty strings.
      if (this.ProjectionParameter4 == "") this.ProjectionParameter4 = "0";
      this.HorizontalDatum = b.ConvertToAsciiString(offset + 215, 3).Trim();
      this.HorizontalDatumSubArea = b.ConvertToAsciiString(offset + 218, 1).Trim();

      // Unit and datum codes come from 1- and 2-byte fields.
      this.DepthUnits = b.ConvertToShort(offset + 219, 1);
      this.DepthDatum = b.ConvertToShort(offset + 220, 2);
      this.HeightUnits = b.ConvertToShort(offset + 222, 1);
      this.HeightDatum = b.ConvertToShort(offset + 223, 2);

      // The two shifts take 7 bytes each and the two accuracies 6 each, ending at offset + 251.
      this.Wgs84Shift_NS = b.ConvertToDouble(offset + 225, 7);
      this.Wgs84Shift_EW = b.ConvertToDouble(offset + 232, 7);
      this.Wgs84Shift_NS_Accuracy = b.ConvertToDouble(offset + 239, 6);
      this.Wgs84Shift_EW_Accuracy = b.ConvertToDouble(offset + 245, 6);

      // All properties are set before this check. FetchAndRead discards the instance when the
      // marker is missing.
      return HcrfFormatFunctions.IsEndOfRecord(b, offset + 251);
    }

    #region IHcrfRecordLength//

    /// <summary>
    /// The length of the HCRF record in bytes.
    /// </summary>
    public int HcrfRecordLength
    {
      // 251 field bytes plus 3, the same marker + 3 step used to find the next record elsewhere in
      // this format.
      get { return 254; }
    }
    #endregion
  }
}
