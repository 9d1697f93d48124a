namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Holds a latitude and longitude.
  /// </summary>
  public class LatLon
  {
    #region Properties

    /// <summary>
    /// Gets the latitude of this LatLon instance.
    /// </summary>
    public Latitude Latitude { get; private set; }
    /// <summary>
    /// Gets the longitude of this LatLon instance.
    /// </summary>
    public Longitude Longitude { get; private set; }

    #endregion Properties

    /// <summary>
    /// Fetches the Latitude and Longitude instance and uses these to construct a LatLon object.
    /// </summary>
    /// <param name="lat">The instance of Latitude to use.</param>
    /// <param name="lon">The instance of Longitude to use.</param>
    /// <returns>An instance of the LatLon class.</returns>
    public static LatLon Fetch(Latitude lat, Longitude lon)
    {
      // Stores the given instances as they are, including nulls.
      return new LatLon()
      {
        Latitude = lat,
        Longitude = lon
      };
    }

    /// <summary>
    /// Fetches a LatLon instance based on values in the buffer.
    /// </summary>
    /// <param name="b">The buffer with the values.</param>
    /// <param name="offset">The offset in the buffer of the values.</param>
    /// <returns>An instance of the LatLon class.</returns>
    public static LatLon FetchVertexRecord(byte[] b, int offset)
    {
      LatLon llInst = new LatLon();
      // Returns null instead of a half-filled instance when either coordinate cannot be read.
      if (llInst.ReadVertexRecord(b, offset) == false)
      {
        llInst = null;
      }
      return llInst;
    }

    /// <summary>
    /// Initializes a new instance of the LatLon class.
    /// </summary>
    private LatLon()
    { }

    /// <summary>
    /// Fetches a LatLon instance based on the data in the specified buffer.
    /// That is, reads the latitude and longitude from the buffer.
    /// Record read: latitude, longitude {add 17 to find the beginning of the next record}.
    /// </summary>
    /// <param name="b">The buffer with the values.</param>
    /// <param name="offset">The offset in the buffer of the values.</param>
    /// <returns>True if operation is succesful, false if not.</returns>
    private bool ReadVertexRecord(byte[] b, int offset)
    {
      bool ok = false;
      // Latitude takes 8 bytes and longitude the next 9. The vertex record is 17 bytes, so the
      // next one starts at offset + 17.
      this.Latitude = Latitude.Fetch(b, offset, 8);
      this.Longitude = Longitude.Fetch(b, offset + 8, 9);

      // Both Fetch calls signal failure with null, and both must succeed.
      if (this.Latitude != null && this.Longitude != null)
      {
        ok = true;
      }

      return ok;
    }
  }
}
