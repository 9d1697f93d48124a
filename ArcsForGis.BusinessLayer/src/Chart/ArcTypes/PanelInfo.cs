using System.Collections.Generic;
using ArcsForGis.Common;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// A panel record of a .Pnn file: the general panel information, the panel's extent in chart pixels, tiles
  /// and world units, and its outline.
  /// </summary>
  public class PanelInfo : IHcrfRecordLength
  {
    #region Properties

    /// <summary>
    /// Gets the record header of the panel file; sub-panels share the one of their file.
    /// </summary>
    public RecordInfo RecordInfo { get; private set; }

    public PanelGeneralInfo PanelGeneralInfo { get; private set; }

    /// <summary>
    /// Gets the panel's edges in pixels of the whole chart raster (tile x starts at pixel 128 * x).
    /// </summary>
    public int LeftPixel { get; private set; }
    public int TopPixel { get; private set; }
    public int RightPixel { get; private set; }
    public int BottomPixel { get; private set; }

    /// <summary>
    /// Gets the first and last tile columns and rows the panel covers.
    /// </summary>
    public uint LeftTile { get; private set; }
    public uint TopTile { get; private set; }
    public uint RightTile { get; private set; }
    public uint BottomTile { get; private set; }

    /// <summary>
    /// Gets the panel's edges in the units of its projection.
    /// </summary>
    public double LeftWorld { get; private set; }
    public double TopWorld { get; private set; }
    public double RightWorld { get; private set; }
    public double BottomWorld { get; private set; }

    /// <summary>
    /// Gets whether the shift of the panel's datum to WGS84 is known.
    /// </summary>
    public bool CanUseWgs84 { get; private set; }

    /// <summary>
    /// Gets the outline of the panel.
    /// </summary>
    public List<PointInfo> VertexList { get; private set; }

    /// <summary>
    /// The length of the HCRF record in bytes; for the first panel of a file it includes the record header.
    /// </summary>
    public int HcrfRecordLength { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the first panel of a panel file, which follows the file's record header.
    /// </summary>
    /// <param name="pData">The panel file data.</param>
    /// <param name="packetInfo">The packet info of the chart.</param>
    /// <param name="addExtraPoint">Repeat the first vertex at the end of the outline, closing it.</param>
    /// <returns>An instance of the PanelInfo class, null if the record cannot be read.</returns>
    internal static PanelInfo FetchAndRead(byte[] pData, PacketInfo packetInfo, bool addExtraPoint)
    {
      RecordInfo recordInfo = RecordInfo.FetchAndRead(pData, 0);
      PanelInfo panel = FetchAndReadForSubPanel(pData, recordInfo.HcrfRecordLength, recordInfo, packetInfo, addExtraPoint);
      if (panel != null)
      {
        panel.HcrfRecordLength += recordInfo.HcrfRecordLength;
      }
      return panel;
    }

    /// <summary>
    /// Fetches and reads a panel record starting at the given offset.
    /// </summary>
    /// <returns>An instance of the PanelInfo class, null if the record cannot be read.</returns>
    internal static PanelInfo FetchAndReadForSubPanel(byte[] pData, int offset, RecordInfo recordInfo, PacketInfo packetInfo, bool addExtraPoint)
    {
      PanelInfo panel = new PanelInfo();
      panel.RecordInfo = recordInfo;
      if (!panel.Read(pData, offset, addExtraPoint))
      {
        panel = null;
      }
      return panel;
    }

    /// <summary>
    /// Initializes a new instance of the PanelInfo class.
    /// </summary>
    private PanelInfo()
    {
      this.VertexList = new List<PointInfo>();
    }

    /// <summary>
    /// Record read: panel general information (254) + Left, Top, Right, Bottom pixel (5 each) + Left, Top, Right,
    /// Bottom tile (3 each) + Left, Top, Right, Bottom world (12 each) + WGS84 shift known '1' or '0' (1)
    /// + Number of vertices (3) + end of record (3); then the vertex records (17 each) + end of record (3).
    /// </summary>
    private bool Read(byte[] b, int offset, bool addExtraPoint)
    {
      this.PanelGeneralInfo = PanelGeneralInfo.FetchAndRead(b, offset);
      if (this.PanelGeneralInfo == null)
      {
        return false;
      }
      int o = offset + this.PanelGeneralInfo.HcrfRecordLength;
      if (!HcrfFormatFunctions.IsEndOfRecord(b, o + 84))
      {
        return false;
      }

      this.LeftPixel = b.ConvertToInt(o, 5);
      this.TopPixel = b.ConvertToInt(o + 5, 5);
      this.RightPixel = b.ConvertToInt(o + 10, 5);
      this.BottomPixel = b.ConvertToInt(o + 15, 5);

      this.LeftTile = b.ConvertToUInt(o + 20, 3);
      this.TopTile = b.ConvertToUInt(o + 23, 3);
      this.RightTile = b.ConvertToUInt(o + 26, 3);
      this.BottomTile = b.ConvertToUInt(o + 29, 3);

      this.LeftWorld = b.ConvertToDouble(o + 32, 12);
      this.TopWorld = b.ConvertToDouble(o + 44, 12);
      this.RightWorld = b.ConvertToDouble(o + 56, 12);
      this.BottomWorld = b.ConvertToDouble(o + 68, 12);

      this.CanUseWgs84 = b[o + 80] == '1';
      int numVertices = b.ConvertToInt(o + 81, 3);
      o += 87;
      if (o + 17 * numVertices + 3 > b.Length)
      {
        return false;
      }

      for (int i = 0; i < numVertices; i++, o += 17)
      {
        LatLon pos = LatLon.FetchVertexRecord(b, o);
        if (pos == null)
        {
          return false;
        }
        this.VertexList.Add(PointInfo.Fetch(pos));
      }
      if (addExtraPoint && this.VertexList.Count > 0)
      {
        this.VertexList.Add(this.VertexList[0]);
      }

      this.HcrfRecordLength = o + 3 - offset;
      return HcrfFormatFunctions.IsEndOfRecord(b, o);
    }
  }
}
