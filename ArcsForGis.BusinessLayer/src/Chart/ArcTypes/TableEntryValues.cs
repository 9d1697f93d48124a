namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Indices into an entry of a palette code table (PaletteDataInfo.Table): the processing instruction, then
  /// its operands. The repeat count of instructions 1 and 4 sits where instruction 3's second colour does.
  /// </summary>
  public enum TableEntryValues
  {
    ProcessingInstruction = 0,
    VariableByte1 = 1,
    RepeatCount = 2,
    VariableByte2 = 2,
    VariableByte3 = 3
  }
}
