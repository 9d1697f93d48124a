using System.Collections.Generic;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Holds a panel information and an ArcsNotesInfo instance.
  /// </summary>
  public class LayoutInfo
  {
    #region Properties

    /// <summary>
    /// Gets the layout number.
    /// </summary>
    public int LayoutNo { get; private set; }

    /// <summary>
    /// Gets the subpanel number.
    /// </summary>
    public short SubPanelNumber { get; set; }

    /// <summary>
    /// Gets the list of Arcs notes.
    /// </summary>
    public List<ArcsNotesInfo> ArcsNotesList { get; private set; }

    /// <summary>
    /// Gets the panel Info of this LayoutInfo instance.
    /// </summary>
    public PanelInfo Panel { get; private set; }

    #endregion Properties

    #region Fetch and Read.
    /// <summary>
    /// Fetches and reads the layout (panel and Arcs notes) information from the specified buffers.
    /// </summary>
    /// <param name="panelBuffer">The data buffer holding all panel data.</param>
    /// <param name="notesBuffer">The data buffer holding all arcs notes data.</param>
    /// <param name="planIndex">The layout number.</param>
    /// <param name="packetInfo">The packet info.</param>
    /// <param name="addExtraPoint">Add an extra vertice point. When the amount of vertices (sdd tiles crossing) converted to Latitude/Longtitude is less then 2, adding
    /// an extra point may cause the chart tile to be drawn.</param>
    /// <returns>An instance of the LayoutInfo class.</returns>
    internal static LayoutInfo FetchAndRead(byte[] panelBuffer, byte[] notesBuffer, int planIndex, PacketInfo packetInfo, bool addExtraPoint)
    {
      LayoutInfo li = new LayoutInfo();
      li.LayoutNo = planIndex;

      // Notes are read before the panel. If the panel then fails, the whole layout is discarded,
      // notes included.
      li.ReadNoteFile(notesBuffer);
      li.Panel = PanelInfo.FetchAndRead(panelBuffer, packetInfo, addExtraPoint);

      // A layout without a panel is not returned; callers receive null.
      if (li.Panel == null)
      {
        li = null;
      }
      return li;
    }
    
    /// <summary>
    /// Sub-panel variant. It takes the notes list already read for the parent layout instead of
    /// reading a notes buffer, so every sub-panel layout holds the same list reference.
    /// </summary>
    internal static LayoutInfo FetchAndReadSubPanel(byte[] panelBuffer, int panelBufferOffset, List<ArcsNotesInfo> arcsNotesList, RecordInfo recordInfo, PacketInfo packetInfo, int planIndex, short subPanelNumber, bool addExtraPoint)
    {
      LayoutInfo li = new LayoutInfo();
      li.LayoutNo = planIndex;
      li.SubPanelNumber = subPanelNumber;

      li.ArcsNotesList = arcsNotesList;
      li.Panel = PanelInfo.FetchAndReadForSubPanel(panelBuffer, panelBufferOffset, recordInfo, packetInfo, addExtraPoint);

      if (li.Panel == null)
      {
        li = null;
      }
      return li;
    }
    #endregion Fetch and Read.

    #region Construction.

    /// <summary>
    /// Initializes a new instance of the LayoutInfo class.
    /// </summary>
    private LayoutInfo()
    {
      // -1 marks a layout that is not a sub-panel; FetchAndReadSubPanel overwrites it.
      this.SubPanelNumber = -1;
    }

    /// <summary>
    /// Reads the note file, reads the ArcsNotesInfo instance from the data buffer.
    /// </summary>
    /// <param name="notesBuffer">The entire data buffer with Arcs notes data.</param>
    private void ReadNoteFile(byte[] notesBuffer)
    {
      //each note is 26 bytes long

      this.ArcsNotesList = new List<ArcsNotesInfo>();
      // The first 48 bytes of the notes buffer are skipped before the first note.
      int byteOffset = 48; //Arc note data starts always at byte offset 48

      // Notes sit in fixed 26-byte slots. A slot that fails to parse is skipped but still advances
      // the offset, so later notes stay aligned.
      while (byteOffset < notesBuffer.Length)
      {
        ArcsNotesInfo noteInfo = ArcsNotesInfo.FetchAndRead(notesBuffer, byteOffset);
        if (noteInfo != null)
        {
          this.ArcsNotesList.Add(noteInfo);
        }
        byteOffset += 26;
      }
    }
    #endregion
  }
}
