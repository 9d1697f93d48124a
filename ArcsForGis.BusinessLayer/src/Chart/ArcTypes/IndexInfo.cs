using System;
using System.Collections.Generic;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Index class. Holds the data from the overview header section 'INDEX DATA'.
  /// </summary>
  public class IndexInfo
  {
    #region Properties

    /// <summary>
    /// Gets the index CRC checksum.
    /// </summary>
    public uint IndexCrc { get; private set; }
    /// <summary>
    /// Gets the list of IndexData records.
    /// </summary>
    public List<IndexDataInfo> Data { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the index from the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer with the index data records.</param>
    /// <returns>An instance of the IndexInfo class.</returns>
    public static IndexInfo FetchAndRead(byte[] buffer)
    {
      IndexInfo index = new IndexInfo();
      index.Read(buffer);
      return index;
    }

    /// <summary>
    /// Initializes a new instance of the IndexInfo class.
    /// </summary>
    private IndexInfo()
    { }

    /// <summary>
    /// Reads the index from the specified buffer.
    /// </summary>
    /// <param name="b">The buffer with the index data records.</param>
    private void Read(byte[] b)
    {
      this.Data = new List<IndexDataInfo>();

      // The buffer holds 8-byte records followed by a 4-byte CRC. E.g. 84 bytes give (84 - 4) / 8
      // = 10 records, with the CRC at offset 80.
      long numRecords = (b.Length - 4) / 8; //4 is the data of the IndexCrc field
      for (long i = 0; i < numRecords; i++)
      {
        this.Data.Add(IndexDataInfo.FetchAndRead(b, i * 8));
      }

      // The CRC is read directly after the last whole record. A buffer shorter than 4 bytes makes
      // ToUInt32 throw.
      long offset = numRecords * 8;
      this.IndexCrc = BitConverter.ToUInt32(b, (int)offset);
    }
  }
}
