namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Class for Latitude and Longitude.
  /// </summary>
  public class DegreesBase
  {
    #region Properties

    /// <summary>
    /// Gets the latitude/longitude position in degrees.
    /// </summary>
    public double Position { get; protected set; }
    /// <summary>
    /// Gets the latitude/longitude position as a string ({Degrees} {Minutes}'.{Decimals} {Direction}).
    /// </summary>
    public string DisplayString { get; protected set; }
    /// <summary>
    /// Gets the degrees of this DegreesBase instance.
    /// </summary>
    public short Degrees { get; protected set; }
    /// <summary>
    /// Gets the minutes of this DegreesBase instance.
    /// </summary>
    public short Minutes { get; protected set; }
    /// <summary>
    /// Gets the decimals of this DegreesBase instance.
    /// </summary>
    public short Decimals { get; protected set; }
    /// <summary>
    /// Gets the direction of this DegreesBase instance (for latitude: 'N'=north and 'S'=south; for longitude: 'E'=east and 'W'=west).
    /// </summary>
    public char Direction { get; protected set; }
    /// <summary>
    /// Gets the normalized position of this DegreesBase instance.
    /// </summary>
    /// <discussion>
    /// This normalized position can be used for sorting or comparison purposes.
    /// Normalized latitude (90 -> 180): position is multiplied by -1, the total is then: Position + 90, * 1000000 and cast to int.
    /// Normalized longitude (180 -> 360): (360 - (position * -1)) * 1000000, cast to int.
    /// </discussion>
    public int NormalizedPos { get; protected set; }

    #endregion Properties

    /// <summary>
    /// Initializes a new instance of the DegreesBase class.
    /// </summary>
    protected DegreesBase() { }

    /// <summary>
    /// Copies the values of the specified instance of the DegreesBase class into this instance.
    /// </summary>
    /// <param name="objToCopy">The object to copy.</param>
    protected void Copy(DegreesBase objToCopy)
    {
      // Copies every property, so a derived instance built from another one keeps DisplayString
      // and NormalizedPos in step with the numeric fields. A property added to this class must
      // also be copied here. A null objToCopy throws NullReferenceException.
      this.Position = objToCopy.Position;
      this.DisplayString = objToCopy.DisplayString;
      this.Degrees = objToCopy.Degrees;
      this.Minutes = objToCopy.Minutes;
      this.Decimals = objToCopy.Decimals;
      this.Direction = objToCopy.Direction;
      this.NormalizedPos = objToCopy.NormalizedPos;
    }
  }
}
