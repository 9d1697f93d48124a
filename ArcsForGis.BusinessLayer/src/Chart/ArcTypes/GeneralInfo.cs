using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using System.Diagnostics;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Chart general information.
  /// </summary>
  public class GeneralInfo
  {
    #region Properties

    /// <summary>
    /// Created lazily by LatestNM. Read calls SetNotice through the property, so the first Read
    /// creates the instance.
    /// </summary>
    MarinerNotice _latest_NM = null;
    /// <summary>
    /// Gets the latest Notice to Mariners (LatestNM) (NM number, notice week, notice year).
    /// </summary>
    public MarinerNotice LatestNM
    {
      get
      {
        // Creates the notice on first access and returns the same instance on later calls.
        if (_latest_NM == null)
        {
          _latest_NM = MarinerNotice.Fetch();
        }
        return _latest_NM;
      }
    }

    /// <summary>
    /// Gets the main title. It is the title draw at the top of the chart.
    /// </summary>
    public string MainTitle { get; private set; }

    /// <summary>
    /// Gets the international chart number. E.g. for Dutch chart GB60000, the internation chart number is 3540.
    /// </summary>
    public string IntNumber { get; private set; }

    /// <summary>
    /// Gets the chart source (for an official chart this is the 2 digit code for the producing country. 
    /// For non official charts this might also be ‘PV’ or ‘KO’.
    /// </summary>
    public string ProducerIntV1 { get; private set; }

    /// <summary>
    /// Gets the cart source extension. For official charts this is usually the same as ProducerIntV1.
    /// However, it may also be ‘AD’ (administration correction information), ‘AF’ (offshore installation) or ‘ZZ’ (other).
    /// </summary>
    public string ProducerIntV2 { get; private set; } 

    /// <summary>
    /// Gets the max resolution in distance on a raster unit (1/10000 mm).
    /// </summary>
    public int ResolutionRaster { get; private set; }
    /// <summary>
    /// Gets the max resolution in distance on a raster unit low (1/10000 mm).
    /// </summary>
    public int ResolutionRasterLow { get; private set; }

    /// <summary>
    /// Gets the number of tiles in x direction.
    /// </summary>
    public int NumTilesX { get; private set; }
    /// <summary>
    /// Gets the number of tiles in y direction.
    /// </summary>
    public int NumTilesY { get; private set; }
    /// <summary>
    /// Gets the number of tiles in x direction low.
    /// </summary>
    public int NumTilesXLow { get; private set; }
    /// <summary>
    /// Gets the number of tiles in y direction low.
    /// </summary>
    public int NumTilesYLow { get; private set; }

    /// <summary>
    /// Gets the sdd coordinates of Sdd Origin (0,0).
    /// </summary>
    public int OriginSddX { get; private set; }
    /// <summary>
    /// Gets the sdd coordinates of Sdd Origin (0,0).
    /// </summary>
    public int OriginSddY { get; private set; }

    /// <summary>
    /// Gets the scale.
    /// </summary>
    public double Scale { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the chart general information from the specified buffer.
    /// </summary>
    /// <param name="b">The buffer (header data) from which the data is read.</param>
    /// <param name="byteOffset">The byte offset within the specified buffer.</param>
    /// <returns>An instance of the GeneralInfo class.</returns>
    internal static GeneralInfo FetchAndRead(byte[] b, int byteOffset)
    {
      GeneralInfo gi = new GeneralInfo();
      gi.Read(b, byteOffset);
      return gi;
    }

    /// <summary>
    /// Initializes a new instance of the GeneralInfo class.
    /// </summary>
    private GeneralInfo()
    { }

    /// <summary>
    /// Reads the chart general information from the specified buffer.
    /// Record read: Latest NM (5 datafields, 48) 
    /// + Main Title (1 datafield, 100) 
    /// + INT Number (1 datafield, 5) 
    /// + Producer INT v1 (1 datafield, 2) 
    /// + Producer INT v2 (1 datafield, 2) 
    /// + Resolution of raster (1 datafield, 3) 
    /// + Resolution of raster low (1 datafield, 4) 
    /// + NTilesX (1 datafield, 3) 
    /// + NTilesY (1 datafield, 3) 
    /// + NTilesX_Low (1 datafield, 2) 
    /// + NTilesY_Low (1 datafield, 2) 
    /// + OriginSddX (1 datafield, 5) 
    /// + OriginSddY (1 datafield, 5) 
    /// + Scale (1 datafield, 5) 
    /// + CR LF (1 datafield, 2) 
    /// </summary>
    /// <param name="b">The buffer (header data) from which the data is read.</param>
    /// <param name="byteOffset">The byte offset within the specified buffer.</param>
    private void Read(byte[] b, int byteOffset)
    {
      // The main title follows at byteOffset + 9, so the notice data must end before that
      // position.
      this.LatestNM.SetNotice(b, byteOffset);

      // Fixed-width fields lie back to back, and each offset is the previous offset plus the
      // previous width, e.g. 9 + 100 = 109 for the INT number. Changing one width shifts every
      // later offset.
      this.MainTitle = b.ConvertToAsciiString(byteOffset + 9, 100).Trim();
      this.IntNumber = b.ConvertToAsciiString(byteOffset + 109, 5).Trim();
      this.ProducerIntV1 = b.ConvertToAsciiString(byteOffset + 114, 2).Trim();
      this.ProducerIntV2 = b.ConvertToAsciiString(byteOffset + 116, 2).Trim();

      // Numeric fields are stored as fixed-width character fields of 2 to 5 bytes, not as binary
      // values.
      this.ResolutionRaster = b.ConvertToInt(byteOffset + 118, 3);
      this.ResolutionRasterLow = b.ConvertToInt(byteOffset + 121, 4);

      this.NumTilesX = b.ConvertToInt(byteOffset + 125, 3);
      this.NumTilesY = b.ConvertToInt(byteOffset + 128, 3);
      this.NumTilesXLow = b.ConvertToInt(byteOffset + 131, 2);
      this.NumTilesYLow = b.ConvertToInt(byteOffset + 133, 2);

      this.OriginSddX = b.ConvertToInt(byteOffset + 135, 5);
      this.OriginSddY = b.ConvertToInt(byteOffset + 140, 5);
      // Scale occupies 145..149, so the end-of-record marker is expected at 150. Debug.Assert only
      // checks this in debug builds; release builds read on without verifying.
      this.Scale = b.ConvertToDouble(byteOffset + 145, 5);

      Debug.Assert(HcrfFormatFunctions.IsEndOfRecord(b, byteOffset + 150) == true);
    }

  }
}
