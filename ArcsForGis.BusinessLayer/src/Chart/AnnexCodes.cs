using System;
using System.Collections.Generic;
using System.Linq;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Names for the codes the chart files use for projections, units and countries. A code missing from the
    /// tables gives "Unknown" (projection, units) or itself (country); a name missing gives -1.
    /// </summary>
    public class AnnexCodes
    {
        private static AnnexCodes _annexCodes = null;

        /// <summary>
        /// Projection codes of the panel records (PanelGeneralInfo.Projection); the index is the numeric code.
        /// </summary>
        private static readonly string[,] _projections =
        {
            { "LL", "Latitude Longitude" },
            { "TM", "Transverse Mercator" },
            { "LC", "Lambert Conic" },
            { "PC", "Polar Stereographic" },
            { "SO", "Sinusoidal" },
            { "ME", "Mercator" }
        };

        /// <summary>
        /// Depth and height unit codes of the panel records.
        /// </summary>
        private static readonly Dictionary<short, string> _units = new Dictionary<short, string>
        {
            { 3, "Feet" },
            { 8, "Metres" }
        };

        private static readonly Dictionary<string, string> _countries = new Dictionary<string, string>
        {
            { "GB", "United Kingdom" },
            { "NL", "Netherlands" }
        };

        public static AnnexCodes FetchSingleton()
        {
            if (_annexCodes == null)
            {
                _annexCodes = new AnnexCodes();
            }
            return _annexCodes;
        }

        private AnnexCodes()
        {
        }

        public string GetProjectionFromCode(string code)
        {
            int i = GetCodeFromProjection(code);
            return i < 0 ? "Unknown" : _projections[i, 1];
        }

        /// <summary>
        /// Gives the numeric code of a two letter projection code.
        /// </summary>
        public int GetCodeFromProjection(string projection)
        {
            for (int i = 0; i < _projections.GetLength(0); i++)
            {
                if (string.Compare(_projections[i, 0], projection, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public string GetUnitsFromCode(short code)
        {
            string units;
            return _units.TryGetValue(code, out units) ? units : "Unknown";
        }

        public int GetCodeFromUnits(string units)
        {
            return _units.Where(x => string.Compare(x.Value, units, true) == 0).Select(x => (int)x.Key).DefaultIfEmpty(-1).First();
        }

        public string GetCountryFromCode(string code)
        {
            string country;
            return _countries.TryGetValue(code, out country) ? country : code;
        }
    }
}
