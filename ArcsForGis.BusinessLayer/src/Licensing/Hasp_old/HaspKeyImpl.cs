/*
 * Declares the key kinds, with UnknownKey as the 0 default, and fixed HASP memory positions,
 * identifiers and program numbers.
 */
using ArcsForGis.Common;
using ArcsForGis.BusinessLayer.Licensing.Hasp_old.HaspEnums;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp_old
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
        /// 17 plus 20 is 37, the value of S57_START.
        /// </summary>
        ARCSFORGIS_START = 17,
        ARCSFORGIS_LENGTH = 20,

        S57_START = 37,
        S57_LENGTH = 4,
    }
}
