using System;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// IndexData class. Holds data from [Index Data] area.
  /// </summary>
  public class IndexDataInfo
  {
    #region Properties

    /// <summary>
    /// Gets the sdd X-value.
    /// </summary>
    public int XValue { get; private set; }
    /// <summary>
    /// Gets the sdd Y-value.
    /// </summary>
    public int YValue { get; private set; }
    /// <summary>
    /// Gets the tile length.
    /// </summary>
    public int TileLength { get; private set; }
    /// <summary>
    /// Gets the data position offset.
    /// </summary>
    public uint PositionOffset { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the index from the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer with the data.</param>
    /// <param name="offset">The offset in the buffer of the index record.</param>
    /// <returns>An instance of the IndexDataInfo class.</returns>
    public static IndexDataInfo FetchAndRead(byte[] buffer, long offset)
    {
      // The long offset is narrowed to int, so it must stay below int.MaxValue.
      IndexDataInfo id = new IndexDataInfo();
      id.Read(buffer, (int)offset);
      return id;
    }

    /// <summary>
    /// Initializes a new instance of the IndexDataInfo class.
    /// </summary>
    private IndexDataInfo()
    { }

    /// <summary>
    /// Reads the index from the specified buffer.
    /// </summary>
    /// <param name="b">The buffer from which the data is read.</param>
    /// <param name="offset">The offset in the buffer of the index record.</param>
    private void Read(byte[] b, int offset)
    {
      // Each index record is 8 bytes: X in byte 0, Y in byte 1 (each 0-255), a 16-bit tile length
      // in bytes 2-3 and a 32-bit data offset in bytes 4-7. Both multi-byte values use
      // BitConverter's machine byte order.
      this.XValue = b[offset];
      this.YValue = b[offset + 1];
      this.TileLength = BitConverter.ToUInt16(b, offset + 2);
      this.PositionOffset = BitConverter.ToUInt32(b, offset + 4);
    }
  }
}
