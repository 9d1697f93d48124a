using ArcsForGis.Common;
using ArcsForGis.Common.Cipher;
using System;
using System.Collections.Generic;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Palette data record. RecordType1 0 is a plain colour table that fills p_rgb; other types are a
  /// coded table, possibly encrypted, that fills Table.
  /// </summary>
  public class PaletteDataInfo
  {
    #region Properties

    /// <summary>
    /// Gets the first record type (byte).
    /// Contains a value that defines the content format of the palette data record. Possible values are:
    /// Table: 0 (in combination with RecordType2 = -1)
    /// Coded table: 4 or 1 (in combination with RecordType2 = 0)
    /// </summary>
    public short RecordType1 { get; private set; }
    /// <summary>
    /// Gets the second record type (byte).
    /// Normally used for coded data to define the state of the record. When only RecordType1 is used it contains FF. Possible values are:
    /// 4 = data is not locked
    /// 1 = locked due to T&amp;P data update number
    /// 2 = locked due to T&amp;P cell expiry date
    /// 3 = locked due to LID data originator number
    /// 5 = locked due to T&amp;P data update number and cell expired
    /// 6 = locked due to LID data originator number and cell expired
    /// 7 = expired locked comment data
    /// 8 = locked data unknown reason (new locking status pattern not yet reflected within this data recipient's software)
    /// </summary>
    public short RecordType2 { get; private set; }
    /// <summary>
    /// gets the record length of this PaletteDataInfo instance.
    /// </summary>
    public int RecordLength { get; private set; } // To be used as an offset to the second "PaletteDataInfo" record if it exists.
    /// <summary>
    /// Gets the number of entries.
    /// </summary>
    public int NumEntries { get; private set; }
    /// <summary>
    /// gets the palette identification code.
    /// </summary>
    public short PaletteId { get; private set; }
    /// <summary>
    /// Gets the colour table.
    /// </summary>
    public List<int[]> Table { get; private set; }
    /// <summary>
    /// Gets the RGB colour.
    /// </summary>
    public RgbQuad[] p_rgb { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches and reads the palette data from the specified buffer.
    /// </summary>
    /// <param name="buffer">The buffer holding the overview header data.</param>
    /// <param name="bufferOffset">The buffer offset.</param>
    /// <param name="packetInfo">The packet info.</param>
    /// <returns>An instance of the PaletteDataInfo class.</returns>
    internal static PaletteDataInfo FetchAndRead(byte[] buffer, int bufferOffset, PacketInfo packetInfo)
    {
      PaletteDataInfo pal = new PaletteDataInfo();
      pal.Read(buffer, bufferOffset, packetInfo);
      return pal;
    }

    /// <summary>
    /// Initializes a new instance of the PaletteDataInfo class.
    /// </summary>
    private PaletteDataInfo()
    { }

    /// <summary>
    /// Reads the palette data from the specified buffer into this instance.
    /// </summary>
    /// <param name="b">The buffer holding the overview header data.</param>
    /// <param name="bufferOffset">The buffer offset.</param>
    /// <param name="packetInfo">The packet info.</param>
    private void Read(byte[] b, int bufferOffset, PacketInfo packetInfo)
    {
      // Header layout: type bytes at 0 and 1, a 16-bit record length at 2, a 16-bit entry count at
      // 4 and the palette id at 6. Entries start at byte 8.
      this.RecordType1 = b[bufferOffset];
      this.RecordType2 = b[bufferOffset + 1];
      this.RecordLength = BitConverter.ToInt16(b, bufferOffset + 2);
      this.NumEntries = BitConverter.ToInt16(b, bufferOffset + 4);
      this.PaletteId = b[bufferOffset + 6];

      int byteOffset = bufferOffset + 8;

      if (this.RecordType1 == 0)
      {
        #region PaletteDataRecord

        // All 256 slots start as white (255, 255, 255), so indices not listed in the record stay
        // white.
        this.p_rgb = new RgbQuad[256];
        for (short j = 0; j < 256; j++)
        {
          this.p_rgb[j].Red = 0x000000ff;
          this.p_rgb[j].Green = 0x000000ff;
          this.p_rgb[j].Blue = 0x000000ff;
        }

        // Each plain entry is 4 bytes: index, red, green, blue. The index is a byte, so it always
        // fits the 256-slot array; a repeated index overwrites the earlier colour.
        byte bEntry = 0;
        for (int i = 0; i < this.NumEntries; i++)
        {
          // Stops at a truncated entry rather than reading past the buffer end.
          if (byteOffset + 4 > b.Length)
          {
            break;
          }
          bEntry = b[byteOffset];
          byteOffset++;
          this.p_rgb[bEntry].Red = b[byteOffset];
          byteOffset++;
          this.p_rgb[bEntry].Green = b[byteOffset];
          byteOffset++;
          this.p_rgb[bEntry].Blue = b[byteOffset];
          byteOffset++;
        }
        #endregion
        // Plain tables return here, so Table stays null for RecordType1 0.
        return;
      }

      // Values are encrypted
      if (this.RecordType2 == 3 || this.RecordType2 == 4)
      {
        // The key combines the chart number and the protection control code, each left-aligned in
        // 8 characters, then "PAL" and the RecordType2 value as a character.
        string key = string.Format("{0,-8}{1,-8}PAL{2}", packetInfo.HdrInfo.RecordInfo.ChartNo, packetInfo.HdrInfo.ProtectionControlCode, (char)this.RecordType2);
        Decryption dec = new Decryption();
        byte[] passBytes = key.ConvertToByteArray(0, key.Length);
        byte[] data = new byte[6];
        dec.Ahf(passBytes, data, key.Length);
        // Covers only the record body after the 8-byte header, clipped to the bytes left in the
        // buffer. E.g. RecordLength 120 with 100 bytes left gives min(112, 100) = 100.
        int dataLength = Math.Min(this.RecordLength - 8, b.Length - byteOffset);
        if (dataLength > 0)
        {
          dec.Cda(b, byteOffset, dataLength, data, packetInfo.ChartKey, 1);
        }
      }

      // Now process the remaining record(s) after first 8 bytes - see Table 8-9
      this.Table = new List<int[]>();
      for (int i = 0; i < this.NumEntries; i++)
      {
        // An entry is parsed only when all its bytes, as sized by EntryLength from the type byte,
        // fit in the buffer.
        if (byteOffset >= b.Length || byteOffset + EntryLength(b[byteOffset]) > b.Length)
        {
          break;
        }

        // item[0] always holds the entry type. The meaning of the other slots depends on the type,
        // and unused slots stay 0.
        int[] item = new int[4];

        switch (b[byteOffset])
        {
          // Types 1 and 4 combine two consecutive bytes into a little-endian 16-bit item[2], e.g.
          // 0x34, 0x12 give 0x1234.
          case 1:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            item[2] = b[byteOffset];
            byteOffset++;
            item[2] = item[2] | (b[byteOffset] << 8);
            byteOffset++;
            break;

          case 2:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            break;

          case 3:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            item[2] = b[byteOffset];
            byteOffset++;
            break;

          case 4:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            item[2] = b[byteOffset];
            byteOffset++;
            item[2] = item[2] | (b[byteOffset] << 8);
            byteOffset++;
            item[3] = b[byteOffset];
            byteOffset++;
            break;

          case 5:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            item[2] = b[byteOffset];
            byteOffset++;
            break;

          case 6:
            item[0] = b[byteOffset];
            byteOffset++;
            item[1] = b[byteOffset];
            byteOffset++;
            item[2] = b[byteOffset];
            byteOffset++;
            item[3] = b[byteOffset];
            byteOffset++;
            break;

          case 7:
            item[0] = b[byteOffset];
            byteOffset++;
            break;

          default:
            break;
        }
        this.Table.Add(item);
      }
    }

    /// <summary>
    /// Gets the number of bytes of a coded table entry of the specified type.
    /// </summary>
    /// <param name="entryType">The entry type.</param>
    /// <returns>The entry length in bytes.</returns>
    private static int EntryLength(byte entryType)
    {
      // Each size includes the type byte and must equal the bytes consumed by the matching case in
      // Read. A mismatch misaligns every following entry.
      switch (entryType)
      {
        case 1: return 4;
        case 2: return 2;
        case 3: return 3;
        case 4: return 5;
        case 5: return 3;
        case 6: return 4;
        case 7: return 1;
        default: return 0;
      }
    }
  }
}
