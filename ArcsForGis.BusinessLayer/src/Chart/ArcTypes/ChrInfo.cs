using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// A decoded chart raster: one palette index per pixel, with its palette and the CRC stored in its .CHR file.
  /// Tiles are drawn into a working raster; CopyTemptoProperRaster then gives RasterMem, turned a quarter
  /// clockwise for a panel whose rotation is 90 degrees.
  /// </summary>
  public class ChrInfo
  {
    private const int TileSize = 128;

    private byte[] _temp;
    private int _tempWidth;
    private int _tempHeight;
    private int _rotation;
    private List<Rectangle> _blankAreas = new List<Rectangle>();

    #region Properties

    /// <summary>
    /// Gets the raster, Width pixels per line, line after line.
    /// </summary>
    public byte[] RasterMem { get; private set; }
    public int Width { get; private set; }
    public int Height { get; private set; }

    /// <summary>
    /// Gets the palette (256 colours).
    /// </summary>
    public RgbQuad[] Rgb { get; private set; }

    /// <summary>
    /// Gets the CRC stored at the end of the .CHR file the raster was made from.
    /// </summary>
    public uint RasterCrc { get; private set; }

    #endregion Properties

    /// <summary>
    /// Creates an empty raster of the given size.
    /// </summary>
    /// <returns>An instance of the ChrInfo class, null for a size that is not positive or a depth other than 8 bits.</returns>
    internal static ChrInfo FetchAndCreate(short width, short height, short bitsPerPixel, RgbQuad[] rgb, short numColours, short rotation, uint crc)
    {
      if (width <= 0 || height <= 0 || bitsPerPixel != 8)
      {
        return null;
      }
      return new ChrInfo
      {
        _temp = new byte[width * height],
        _tempWidth = width,
        _tempHeight = height,
        _rotation = rotation,
        Rgb = rgb,
        RasterCrc = crc
      };
    }

    private ChrInfo()
    { }

    /// <summary>
    /// Draws a decoded 128 x 128 tile of the whole chart at tile column x, row y (counted from firstTile).
    /// </summary>
    internal void CopyTile(short x, short y, byte[] tile, int firstTile)
    {
      Draw(tile, (x - firstTile) * TileSize, (y - firstTile) * TileSize);
    }

    /// <summary>
    /// Draws a decoded tile of the chart into the raster of the panel, which starts at the panel's left and top pixel.
    /// </summary>
    internal void CopyPanelTile(short x, short y, byte[] tile, PanelInfo panel)
    {
      Draw(tile, x * TileSize - panel.LeftPixel, y * TileSize - panel.TopPixel);
    }

    /// <summary>
    /// Marks the note areas of the panel (the .Nnn records, in chart pixels) to be blanked when the BlankNotes
    /// setting is on.
    /// </summary>
    internal void BlankOutAreas(PacketInfo packet, int panelNo, int subPanelNo)
    {
      ClearEdges();
      LayoutInfo layout = packet.LayoutInfoList.FirstOrDefault(x => x.LayoutNo == panelNo && x.SubPanelNumber == subPanelNo);
      if (layout != null && RegistryHelper.FetchSingleton().GetBlankNotes())
      {
        foreach (ArcsNotesInfo note in layout.ArcsNotesList)
        {
          _blankAreas.Add(Rectangle.FromLTRB(note.X_West - layout.Panel.LeftPixel, note.Y_North - layout.Panel.TopPixel,
            note.X_East - layout.Panel.LeftPixel, note.Y_South - layout.Panel.TopPixel));
        }
      }
    }

    /// <summary>
    /// Forgets the areas to be blanked.
    /// </summary>
    internal void ClearEdges()
    {
      _blankAreas.Clear();
    }

    /// <summary>
    /// Blanks the marked areas (palette index 0) and makes RasterMem from the working raster.
    /// </summary>
    internal void CopyTemptoProperRaster(LayoutInfo layout)
    {
      foreach (Rectangle area in _blankAreas)
      {
        for (int y = Math.Max(area.Top, 0); y < Math.Min(area.Bottom, _tempHeight); y++)
        {
          for (int x = Math.Max(area.Left, 0); x < Math.Min(area.Right, _tempWidth); x++)
          {
            _temp[y * _tempWidth + x] = 0;
          }
        }
      }

      if (_rotation % 180 == 90)
      {
        Width = _tempHeight;
        Height = _tempWidth;
        RasterMem = new byte[_temp.Length];
        for (int y = 0; y < _tempHeight; y++)
        {
          for (int x = 0; x < _tempWidth; x++)
          {
            RasterMem[x * Width + (Width - 1 - y)] = _temp[y * _tempWidth + x];
          }
        }
      }
      else
      {
        Width = _tempWidth;
        Height = _tempHeight;
        RasterMem = _temp;
      }
    }

    /// <summary>
    /// Copies the part of a tile that falls inside the working raster, its top left corner at (left, top).
    /// </summary>
    private void Draw(byte[] tile, int left, int top)
    {
      int x0 = Math.Max(0, -left);
      int x1 = Math.Min(TileSize, _tempWidth - left);
      for (int y = Math.Max(0, -top); y < Math.Min(TileSize, _tempHeight - top); y++)
      {
        if (x1 > x0)
        {
          Array.Copy(tile, y * TileSize + x0, _temp, (top + y) * _tempWidth + left + x0, x1 - x0);
        }
      }
    }
  }
}
