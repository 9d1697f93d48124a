/*
 * Wraps the native HASPMS32.DLL "hasp" entry point so callers can pass a typed service enum
 * instead of a raw int. It also turns numeric HASP result codes into readable text. Two managed
 * signatures map to the same export, differing only in whether the fourth in/out argument is an
 * int or a pointer. GetErrorDescription needs no instance or shared state: it scans a local table
 * and, for the two NetHASP memory errors, appends detail chosen by a second status value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp_old
{
    internal class HaspWrapper    
    {

        /// <summary>
        /// Pairs one HASP result code with its message text; GetErrorDescription builds its lookup
        /// table from these.
        /// </summary>
        public struct NameEntry
        {
            public int number;
            public string description;
            public NameEntry(int num, string desc )
            {
                number = num;
                description = desc;
            }
        }
        public HaspWrapper()
        {
        }
        /// <summary>
        /// Both imports bind the same native export with stdcall; the integer values and refs are
        /// passed straight through, and p1 to p4 can be changed by the native call.
        /// </summary>
        [DllImport("HASPMS32.DLL", EntryPoint = "hasp", CallingConvention = CallingConvention.StdCall)]
        public static extern void hasp(int service, int seed, int lptnum, int pass1, int pass2, ref int p1, ref int p2, ref int p3, ref int p4);
        /// <summary>
        /// This overload marshals the fourth argument as a native pointer-sized value, for services
        /// that take an address rather than an int.
        /// </summary>
        [DllImport("HASPMS32.DLL", EntryPoint = "hasp", CallingConvention = CallingConvention.StdCall)]
        public static extern void hasp(int service, int seed, int lptnum, int pass1, int pass2, ref int p1, ref int p2, ref int p3, ref IntPtr ptr4);
        /// <summary>
        /// Allow try/catch handling of COM exceptions, while still using strongly-typed enumeration for HASP service parameter
        /// </summary>
        public static void AccessHasp(HaspEnums.HASP_SERVICE service, int seed, int lptnum, int pass1, int pass2, ref int p1, ref int p2, ref int p3, ref int p4)
        {
            // The enum is cast to its underlying int because the native function takes the service
            // number as a plain integer.
            hasp((int)service, seed, lptnum, pass1, pass2, ref p1, ref p2, ref p3, ref p4);
        }
        /// <summary>
        /// Pointer variant of the wrapper; it forwards to the IntPtr import in the same way.
        /// </summary>
        public static void AccessHasp(HaspEnums.HASP_SERVICE service, int seed, int lptnum, int pass1, int pass2, ref int p1, ref int p2, ref int p3, ref IntPtr ptr4)
        {
            hasp((int)service, seed, lptnum, pass1, pass2, ref p1, ref p2, ref p3, ref ptr4);
        }
        /// <summary>
        /// Returns the text for errnum from the table, or the default when no entry matches;
        /// netlaststatus is consulted only when errnum is 131 or 132.
        /// </summary>
        public static string GetErrorDescription(int errnum, int netlaststatus)
        {
            // The table is rebuilt on every call. Numbers are unique, but some texts repeat (for
            // example -1 and -27, or -3 and -28), so the text alone does not identify the code.
            NameEntry[] errorNameTable = 
            {
      new NameEntry(-999, "Invalid service" ),
      new NameEntry(-121, "Cannot free DOS Memory" ),
      new NameEntry(-120, "Cannot allocate DOS Memory" ),
      new NameEntry(-112, "Cannot close the HASP Device Driver" ),
      new NameEntry(-111, "Cannot read the HASP Device Driver" ),
      new NameEntry(-110, "Cannot open the HASP Device Driver" ),
      new NameEntry(-103, "HASP Device Driver error" ),
      new NameEntry(-102, "Cannot close the HASP Device Driver" ),
      new NameEntry(-101, "Cannot read the HASP Device Driver" ),
      new NameEntry(-100, "Cannot open HASP Device Driver" ),
      new NameEntry(-29, "A HASP was found but it is not a TimeHASP" ),
      new NameEntry(-28, "A HASP with specified passwords was not found" ),
      new NameEntry(-27, "Time Out - Unsuccessful Write operation" ),
      new NameEntry(-26, "Invalid address - Address is not in 0 - 15"  ),
      new NameEntry(-25, "Invalid hours" ),
      new NameEntry(-24, "Invalid minutes" ),
      new NameEntry(-23, "Invalid seconds" ),
      new NameEntry(-22, "Invalid year" ),
      new NameEntry(-21, "Invalid month" ),
      new NameEntry(-20, "Invalid day" ),
      new NameEntry(-12, "Invalid parameter" ),
      new NameEntry(-11, "Terminal Server with SP3 was found" ),
      new NameEntry(-10, "Terminal Server was found" ),
      new NameEntry(-9, "Buffer pointer is invalid" ),
      new NameEntry(-8, "Not a HASP4 plug" ),
      new NameEntry(-7, "Encode/Decode data is too short" ),
      new NameEntry(-6, "Parallel port busy" ),
      new NameEntry(-5, "Unsuccessful Write operation" ),
      new NameEntry(-4, "A HASP was found but it is not a MemoHASP" ),
      new NameEntry(-3, "A HASP with specified passwords was not found" ),
      new NameEntry(-2, "Address out of range" ),
      new NameEntry(-1, "Time Out - Unsuccessful Write operation" ),
      new NameEntry(1, "IPX, NetBIOS or TCP/IP have not been installed properly" ),
      new NameEntry(2, "IPX, TCP/IP: Communication error - Unable to get socket number" ),
      new NameEntry(3, "IPX, TCP/IP: Communication error" ),
      new NameEntry(4, "No NetHASP License Manager was found" ),
      new NameEntry(5, "Cannot open NetHASP License Manager address file" ),
      new NameEntry(6, "Cannot close NetHASP License Manager address file" ),
      new NameEntry(7, "IPX, NetBIOS: Communication error - failed to send packet" ),
      new NameEntry(8, "No answer from NetHASP License Manager" ),
      new NameEntry(10, "Service requested without LOGIN" ),
      new NameEntry(11, "NetBIOS: Communication error - adapter error" ),
      new NameEntry(15, "No active NetHASP Licence Manager was found" ),
      new NameEntry(18, "Cannot perform LOGIN - SetServerByName failed" ),
      new NameEntry(19, "NetHASP configuration file syntax error" ),
      new NameEntry(20, "Error handling NetHASP configuration file" ),
      new NameEntry(21, "Memory allocation error" ),
      new NameEntry(22, "Memory release error" ),
      new NameEntry(23, "Invalid NetHASP memory address" ),
      new NameEntry(24, "Invalid NetHASP service" ),
      new NameEntry(25, "TCP/IP: failed to load WINSOCK.DLL" ),
      new NameEntry(26, "TCP/IP: failed to unload WINSOCK.DLL" ),
      new NameEntry(28, "TCP/IP: WINSOCK.DLL startup error" ),
      new NameEntry(30, "TCP/IP: Failed to close socket. Please contact HASP Tech Support" ),
      new NameEntry(33, "SetProtocol service requested without performing LOGOUT" ),
      new NameEntry(34, "Terminal Server with SP3 was found" ),
      new NameEntry(40, "NetHASP services are not supported" ),
      new NameEntry(129, "NetHASP key is not connected to the NetHASP Licence Manager" ),
      new NameEntry(130, "Program Number is not in the Program List of the NetHASP memory" ),
      new NameEntry(131, "Error reading NetHASP memory" ),
      new NameEntry(132, "Error writing NetHASP memory" ),
      new NameEntry(133, "Number of stations exceeded" ),
      new NameEntry(134, "Number of activations exceeded" ),
      new NameEntry(135, "LOGOUT called without LOGIN" ),
      new NameEntry(136, "NetHASP Licence Manager is busy" ),
      new NameEntry(137, "No space in NetHASP Log Table" ),
      new NameEntry(138, "NetHASP Internal error" ),
      new NameEntry(139, "NetHASP Licence Manager crashed and reactivated" ),
      new NameEntry(140, "NetHASP Licence Manager does not support the station's network" ),
      new NameEntry(141, "Invalid Service" ),
      new NameEntry(142, "Invalid NetHASP Licence Manager name in configuration file" ),
      new NameEntry(150, "Invalid NetHASP Licence Manager name in 'SetServerByName'" ),
      new NameEntry(151, "NetHASP Licence Manager with assigned name already exists" ),
      new NameEntry(152, "Encryption has failed" ),
      new NameEntry(153, "Decryption has failed" ),
      new NameEntry(155, "NetHASP License Manager is prior to v6.1" ),
            };
            int count = errorNameTable.Length;

            // Default returned for any code not in the table, for example errnum 999 or 0.
            string description = "Unknown HASP error";

            // Linear search that keeps the first entry whose number equals errnum.
            for (int index = 0; index < count; index++)
            {
                if (errorNameTable[index].number == errnum)
                {
                    description = errorNameTable[index].description;
                    // Stop at the first hit; since numbers are unique, scanning on would change
                    // nothing.
                    break;
                }
            }
            // Only the read and write memory errors get an extra suffix. For example, errnum 131
            // with netlaststatus -3 gives "Error reading NetHASP memory: NetHASP key was not
            // found."
            if (errnum == 131 || errnum == 132)
            {
                // A status with no case, such as 0 or 7, leaves the description unchanged; no
                // default branch exists.
                switch (netlaststatus)
                {//additional information netpasswdStatus
                    case -1:
                        description += ": Time-out. A write operation failed.";
                        break;
                    case -2:
                        description += ": Invalid address.";
                        break;
                    case -3:
                        description += ": NetHASP key was not found.";
                        break;
                    case -4:
                        description += ": Not a NetHASP key.";
                        break;
                    case -5:
                        description += ": Write verification failed.";
                        break;
                    case -999:
                        description += ": Invalid service.";
                        break;
                }
            }
            // Always non-null: either a table text, possibly with a suffix, or the default.
            return description;
        }
    }
}
