using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
  /// <summary>
  /// Class for Latitude.
  /// </summary>
  public class Latitude : DegreesBase
  {
    /// <summary>
    /// Fetches the latitude based on the data.
    /// </summary>
    /// <param name="data">The latitude data (e.g. '+3522825').</param>
    /// <returns>An instance of the Latitude class, null if an error occurred.</returns>
    public static Latitude Fetch(string data)
    {
      Latitude lat = new Latitude();
      return (lat.Setup(data) == true ? lat : null);
    }

    /// <summary>
    /// Fetches the latitude based on the data.
    /// </summary>
    /// <param name="deg">The latitude degrees (e.g. 35)</param>
    /// <param name="min">The latitude minutes (e.g. 22)</param>
    /// <param name="dec">The latitude decimals (e.g. 825)</param>
    /// <param name="dir">The latitude direction: ‘N’ = North, ‘S’ = South, ’+’ = North, ’-‘ = South (e.g. ‘+’)</param>
    /// <returns>An instance of the Latitude class, null if an error occurred.</returns>
    public static Latitude Fetch(short deg, short min, short dec, char dir)
    {
      Latitude lat = new Latitude();
      return (lat.Create(deg, min, dec, dir) == true ? lat : null);
    }

    /// <summary>
    /// Fetches the latitude from the buffer.
    /// </summary>
    /// <param name="buffer">The buffer with the latitude data.</param>
    /// <param name="offset">The offset in the buffer of the latitude data record.</param>
    /// <param name="numBytesToRead">The number of bytes to read (usually 8).</param>
    /// <returns>An instance of the Latitude class, null if an error occurred.</returns>
    public static Latitude Fetch(byte[] buffer, int offset, int numBytesToRead)
    {
      Latitude lat = new Latitude();
      return (lat.Read(buffer, offset, numBytesToRead) == true ? lat : null);
    }

    /// <summary>
    /// Initializes a new instance of the Latitude class.
    /// </summary>
    private Latitude()
      : base()
    { }

    /// <summary>
    /// Reads the data from the buffer.
    /// </summary>
    /// <param name="buffer">The buffer with the latitude data.</param>
    /// <param name="offset">The offset in the buffer of the latitude data record.</param>
    /// <param name="numBytesToRead">The number of bytes to read (usually 8).</param>
    /// <returns>True if operation is succesful, false if not.</returns>
    private bool Read(byte[] buffer, int offset, int numBytesToRead)
    {
      string data = buffer.ConvertToAsciiString(offset, numBytesToRead);
      return Setup(data);
    }

    /// <summary>
    /// Creates the latitude based on the data.
    /// </summary>
    /// <param name="deg">The latitude degrees (e.g. 35)</param>
    /// <param name="min">The latitude minutes (e.g. 22)</param>
    /// <param name="dec">The latitude decimals (e.g. 825)</param>
    /// <param name="dir">The latitude direction: ‘N’ = North, ‘S’ = South, ’+’ = North, ’-‘ = South (e.g. ‘+’)</param>
    /// <returns>True if operation is succesful, false if not.</returns>
    private bool Create(short deg, short min, short dec, char dir)
    {
      bool ok = true;

      char d = dir;
      switch (dir)
      {
        case '+':
        case 'N':
        case 'n':
          { d = '+'; } break;

        case '-':
        case 'S':
        case 's':
          { d = '-'; } break;

        default:
          ok = false;
          break;
      }

      if (ok)
      {
        string data = string.Format("{0}{1:00}{2:00}{3:000}", d, deg, min, dec);
        ok = Setup(data);
      }

      return ok;
    }

    /// <summary>
    /// Setup this Latitude object.
    /// </summary>
    /// <param name="data">The latitude data string.</param>
    /// <returns>True if operation is succesful, false if not.</returns>
    private bool Setup(string data)
    {
      char[] d = data.ToCharArray();

      if (d[0] == '+')
        Direction = 'N';
      else if (d[0] == '-')
        Direction = 'S';
      else
        return false;

      try
      {
        Degrees = System.Convert.ToInt16(data.Substring(1, 2));
        Minutes = System.Convert.ToInt16(data.Substring(3, 2));
        Decimals = System.Convert.ToInt16(data.Substring(5, 3));
      }
      catch
      {
        return false;
      }
      if (Degrees < 0 || Degrees > 90)
        return false;
      else if (Degrees == 90 && (Minutes != 0 || Decimals != 0))
        return false;
      else if (Minutes < 0 || Minutes > 60)
        return false;
      else if (Decimals < 0 || Decimals > 999)
        return false;

      DisplayString = string.Format("{0:00}° {1:00}'.{2:000} {3}",
                Degrees,
                Minutes,
                Decimals,
                Direction
            );

      double secs = ((double)Decimals / 1000.0) * 60.0;
      Position = ((double)Degrees + ((double)Minutes / 60.0) + (secs / 3600.0));
      if (Direction == 'S')
        Position = -Position;

      NormalizedPos = (int)((Position + 90) * 1000000);

      return true;
    }
  }
}
