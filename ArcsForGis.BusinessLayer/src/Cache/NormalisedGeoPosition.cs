/*
 * Holds a latitude and longitude pair that only the Fetch factories can create and that no outside
 * code can change afterwards.
 */
namespace ArcsForGis.BusinessLayer.Cache
{
    public class NormalisedGeoPosition
    {
        public double Lat { get; private set; }
        public double Lon { get; private set; }

        internal static NormalisedGeoPosition Fetch()
        {
            return new NormalisedGeoPosition { Lat = 0, Lon = 0 };
        }

        /// <summary>
        /// Values are stored as given, with no range check.
        /// </summary>
        internal static NormalisedGeoPosition Fetch(double lat, double lon)
        {
            return new NormalisedGeoPosition { Lat = lat, Lon = lon };
        }

        private NormalisedGeoPosition()
        {
        }
    }
}
