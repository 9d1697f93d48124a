namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// One vertex of a panel outline.
  /// </summary>
  public class PointInfo
  {
    /// <summary>
    /// Gets the position of the vertex.
    /// </summary>
    public LatLon Pos { get; private set; }

    internal static PointInfo Fetch(LatLon pos)
    {
      return new PointInfo { Pos = pos };
    }

    private PointInfo()
    { }
  }
}
