namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// One palette colour.
  /// </summary>
  public struct RgbQuad
  {
    public byte Blue;
    public byte Green;
    public byte Red;
    public byte Reserved;
  }
}
