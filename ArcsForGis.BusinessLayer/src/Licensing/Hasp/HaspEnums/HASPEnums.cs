/*
 * Declares HASP constants, service numbers, error statuses and network warnings as four plain int
 * enums with no logic of their own. Numbers repeat within and across the enums, so a value means
 * something only once code picks which enum to read it as, and 1, for instance, is
 * HASPERR_NO_PROTOCOLS, HASPERR_IPX_UNAVAILABLE or LOCALHASP_ISHASP.
 */
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp.HaspEnums
{
    /// <summary>
    /// Three groups share this enum and are told apart only by name: HASP25 to USBHASP_MAX, the
    /// *_CAPACITY sizes and the HASPTYPE_* codes. HASP25 and HASPTYPE_HASP3 are both 0, and
    /// MEMOHASP4_CAPACITY and NETHASP_CAPACITY are both 496.
    /// </summary>
    internal enum HASP_CONSTANTS
    {
        HASP25 =          0,
        HASP36 =         50,
        HASP36NEC =      60,
        USBHASP_DEFAULT = 200,
        USBHASP_MIN =     201,
        USBHASP_MAX =     255,
        MEMOHASP1_CAPACITY = 112,
        MEMOHASP4_CAPACITY = 496,
        TIMEHASP_CAPACITY =  16,
        NETHASP_CAPACITY = 496,
        HASPTYPE_HASP3     = 0,
        HASPTYPE_MEMOHASP  = 1,
        HASPTYPE_TIMEHASP  = 3,
        HASPTYPE_TIMEHASP4 = 5
    }
    

    /// <summary>
    /// Numbers group by family: LOCALHASP uses 1, 2, 5, 60 and 61, MEMOHASP uses 3, 4, 6, 50 and
    /// 51, TIMEHASP uses 70 to 78, and NETHASP uses values between 40 and 125.
    /// </summary>
    internal enum HASP_SERVICE
    {
        LOCALHASP_ISHASP =       1,
        LOCALHASP_HASPCODE =     2,
        LOCALHASP_HASPSTATUS =   5,
        /// <summary>
        /// Shares 5 with LOCALHASP_HASPSTATUS, so the two cannot both be case labels in one switch,
        /// and converting 5 back to a name cannot tell them apart.
        /// </summary>
        HASPAPI_VERSION =        5,
        /// <summary>
        /// Encode and decode come as adjacent pairs, 60 and 61 for the local key and 88 and 89 for
        /// the network key.
        /// </summary>
        LOCALHASP_ENCODEDATA =  60,
        LOCALHASP_DECODEDATA =  61,
        NETHASP_ENCODEDATA =    88,
        NETHASP_DECODEDATA =    89,
        MEMOHASP_READMEMO =      3,
        MEMOHASP_WRITEMEMO =     4,
        MEMOHASP_HASPID =        6,
        MEMOHASP_READBLOCK =    50,
        MEMOHASP_WRITEBLOCK =   51,
        TIMEHASP_SETTIME =      70,
        TIMEHASP_GETTIME =      71,
        TIMEHASP_SETDATE =      72,
        TIMEHASP_GETDATE =      73,
        /// <summary>
        /// TIMEHASP puts write before read: WRITEMEMO 74, READMEMO 75, WRITEBLOCK 76, READBLOCK 77,
        /// which is the reverse of the MEMOHASP pairs 3/4 and 50/51.
        /// </summary>
        TIMEHASP_READMEMO =     75,
        TIMEHASP_WRITEMEMO =    74,
        TIMEHASP_HASPID =       78,  
        TIMEHASP_READBLOCK =    77,
        TIMEHASP_WRITEBLOCK =   76,
	    NETHASP_LASTSTATUS = 	40, 	
	    NETHASP_HASPCODE = 	    41, 	
	    NETHASP_LOGIN = 	    42,  	
	    NETHASP_LOGOUT = 	    43,  	
	    NETHASP_SETIDLETIME = 	48,  	
	    NETHASP_READMEMO = 	    44, 	
	    NETHASP_WRITEMEMO = 	45,  	
	    NETHASP_HASPID = 	    46, 	
	    NETHASP_READBLOCK = 	52,  	
	    NETHASP_WRITEBLOCK = 	53,  	
        NETHASP_SET_CONFIG_FILENAME = 85,
        NETHASP_SET_SERVER_BY_NAME = 96,
        NETHASP_QUERY_LICENSE = 104,
        NETHASP_GETPROTOCOL = 120,
        NETHASP_SETPROTOCOL = 121,
        NETHASP_DEFAULTCONFIG = 125
    }


    /// <summary>
    /// Zero is the only success value; the negative statuses cover local, MemoHASP, TimeHASP and
    /// disk errors, while the positive ones carry network names such as NHLM, NH and WINSOCK.
    /// </summary>
    internal enum HASP_ERRORS
    {
        HASPERR_SUCCESS =                   0,
        /// <summary>
        /// HASPERR_MH_INVALID_PASSWORDS below is also -3, so a -3 status maps to two names.
        /// </summary>
        HASPERR_HASP_NOT_FOUND =            -3,
        HASPERR_PORT_BUSY =                 -6,
        HASPERR_INVALID_PARAMETER   =       -12,
        HASPERR_TS_FOUND            =       -10,
        HASPERR_TS_SP3_FOUND        =       -11,
        HASPERR_INVALID_SERVICE     =       -999,
        HASPERR_NOT_A_MEMOHASP =            -4,
        HASPERR_MH_INVALID_ADDRESS =        -2,
        HASPERR_MH_WRITE_FAIL =             -5,
        HASPERR_MH_INVALID_PASSWORDS=       -3,
        HASPERR_MH_TIMEOUT =                -1,
        HASPERR_CANT_ALLOC_DOSMEM =         -120,
        HASPERR_CANT_FREE_DOSMEM=           -121,
        HASPERR_CANT_OPEN_HDD=              -100,
        HASPERR_CANT_READ_HDD=              -101,
        HASPERR_CANT_CLOSE_HDD=             -102,
        HASPERR_DOS_CANT_OPEN_HDD=          -110,
        HASPERR_DOS_CANT_READ_HDD=          -111,
        HASPERR_DOS_CANT_CLOSE_HDD =        -112,
        HASPERR_INVALID_POINTER =           -9,
        HASPERR_HARDWARE_NOT_SUPPORTED =    -8,
        HASPERR_DATA_TOO_SHORT =            -7,
        /// <summary>
        /// TimeHASP statuses fill -20 to -29: day, month, year, second, minute and hour take -20 to
        /// -25, then address, timeout, passwords and not-a-TimeHASP take -26 to -29.
        /// </summary>
        HASPERR_TH_INVALID_ADDRESS =        -26,
        HASPERR_TH_INVALID_PASSWORDS =      -28,
        HASPERR_TH_TIMEOUT =                -27,
        HASPERR_NOT_A_TIMEHASP =            -29,
        HASPERR_TH_INVALID_HOUR=            -25,
        HASPERR_TH_INVALID_MINUTE=          -24,
        HASPERR_TH_INVALID_SECOND=          -23,
        HASPERR_TH_INVALID_YEAR=            -22,
        HASPERR_TH_INVALID_MONTH=           -21,
        HASPERR_TH_INVALID_DAY=             -20,
        /// <summary>
        /// Positive codes 1 to 7, 18, 19, 20 and 22 reappear in NETHASP_WARNINGS under other names.
        /// </summary>
        HASPERR_NO_PROTOCOLS =              1,
        HASPERR_NO_SOCKET_NUMBER =          2,
        HASPERR_COMM_ERROR =                3,
        HASPERR_NO_NHLM =                   4,
        HASPERR_NO_NHLM_ADDRFILE =          5,
        HASPERR_CANT_CLOSE_NHLM_ADDRFILE=   6,
        HASPERR_CANT_SEND_PACKET =          7,
        HASPERR_SILENT_NHLM =               8,
        HASPERR_NO_LOGIN =                  10,
        HASPERR_ADAPTER_ERROR =             11,
        HASPERR_NO_ACTIVE_NHLM =            15,
        HASPERR_SSBN_FAILED =               18,
        HASPERR_NHCF_SYNTAX_ERROR =         19,
        HASPERR_NHCF_GENERIC_ERROR =        20,
        HASPERR_NH_ENOMEM =                 21,
        HASPERR_NH_CANT_FREE_MEM =          22,
        HASPERR_NH_INVALID_ADDRESS =        23,
        HASPERR_NH_ENCDEC_ERR =             24,
        HASPERR_CANT_LOAD_WINSOCK =         25,
        HASPERR_CANT_UNLOAD_WINSOCK =       26,
        HASPERR_WINSOCK_ERROR =             28,
        HASPERR_CANT_CLOSE_SOCKET =         30,
        HASPERR_SETPROTOCOL_FAILED =        33,
        HASPERR_NH_NOT_SUPPORTED =          40,
        HASPERR_NH_HASPNOTFOUND =           129,
        HASPERR_INVALID_PROGNUM =           130,
        HASPERR_NH_READ_ERROR =             131,
        HASPERR_NH_WRITE_ERROR =            132,
        HASPERR_NO_MORE_STATIONS =          133,
        HASPERR_NO_MORE_ACTIVATIONS =       134,
        HASPERR_LOGOUT_BEFORE_LOGIN=        135,
        HASPERR_NHLM_BUSY =                 136,
        HASPERR_NHLM_FULL =                 137,
        HASPERR_NH_INTERNAL_ERROR =         138,
        HASPERR_NHLM_CRASHED =              139,
        HASPERR_NHLM_UNSUPPORTED_NETWORK =  140,
        HASPERR_NH_INVALID_SERVICE_2 =      141,
        HASPERR_NHCF_INVALID_NHLM =         142,
        HASPERR_SSBN_INVALID_NHLM =         150,
        HASPERR_ENC_ERROR_NHLM =            152,
        HASPERR_DEC_ERROR_NHLM =            153,
        HASPERR_OLD_LM_VERSION_NHLM =       155
    }

    /// <summary>
    /// The first seven warnings line up as sums: IPX 1 plus NETBIOS 2 gives IPX_NETBIOS 3, IPX plus
    /// TCPIP 4 gives 5, TCPIP plus NETBIOS gives 6, and all three give PROTOCOLS_UNAVAILABLE 7.
    /// </summary>
    internal enum NETHASP_WARNINGS
    {
        HASPERR_IPX_UNAVAILABLE =           1,
        HASPERR_NETBIOS_UNAVAILABLE =       2,
        HASPERR_IPX_NETBIOS_UNAVAILABLE =   3,
        HASPERR_TCPIP_UNAVAILABLE =         4,
        HASPERR_IPX_TCPIP_UNAVAILABLE =     5,
        HASPERR_TCPIP_NETBIOS_UNAVAILABLE = 6,
        HASPERR_PROTOCOLS_UNAVAILABLE =     7,
        HASPERR_SUSPICIOUS_LOGOUT =         18,
        HASPERR_NHCF_BAD_TOKEN =            19,
        HASPERR_MISSING_IP_ADDR =           20,
        HASPERR_CANT_FREE_MEM =             22
    }
}
