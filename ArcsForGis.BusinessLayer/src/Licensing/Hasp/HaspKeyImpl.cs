/*
 * Declares the key kinds, with UnknownKey as the 0 default, and fixed numbers for HASP memory
 * positions, identifiers and program numbers.
 */
using ArcsForGis.Common;
using ArcsForGis.BusinessLayer.Licensing.Hasp.HaspEnums;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp
{
    internal enum KeyType
    {
        UnknownKey,
        LocalKey,
        NetworkKey
    }

    internal enum HaspMemPositionType
    {
        APPID_LOCATION = 16,

        ARCSFORGIS_ID = 65535,
        S57_ID = 87,

        ARCSFORGIS_PROG_NUM = 26,
        S57_PROG_NUM = 57,

        /// <summary>
        /// Equal to APPID_LOCATION, 16.
        /// </summary>
        ARCSFORGIS_START = 16,
        ARCSFORGIS_LENGTH = 24,

        S57_START = 37,
        S57_LENGTH = 4,
    }
}
