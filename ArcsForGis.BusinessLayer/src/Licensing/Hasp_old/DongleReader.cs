using ArcsForGis.BusinessLayer.Licensing.Hasp_old.HaspEnums;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp_old
{
   /// <summary>
   /// All service calls share the same _p and _laststatus fields without locking, so one instance
   /// must not be used from several threads at once.
   /// </summary>
   internal class DongleReader
   {
#region security code

      // this is the hasps read/write password.
      // it must match the one on the hasp key to
      // write/ read from the hasp key.
      // max is 65535 ints
      private const int _passNumber = 2071324366;

      /// <summary>
      /// These are the digits of _passNumber split into two values, 20713 and 24366, and they are
      /// the values actually sent.
      /// </summary>
      private int _pass1 = 20713;
      private int _pass2 = 24366;
      private int _seed = 0;
      private int _lptnum = 0;

      // each service has specific meaning for p1, p2, p3, p4.
      private int _p1 = 0;

      private int _p2 = 0;
      private int _p3 = 0;
      private int _p4 = 0;

      //contains laststatus after call of accesshasp
      private int _laststatus1 = 0;

      private int _laststatus2 = 0;
      private int _laststatus3 = 0;
      private int _laststatus4 = 0;

      private int _programNumber;
      private bool _isLoggedIn;

      private KeyType _keyType;

      /// <summary>
      /// Instances come only from CreateDongleReader, which sets the program number used by every
      /// network call.
      /// </summary>
      private DongleReader()
      {
      }

      /// <summary>
      /// Checks for a local hasp key.
      /// </summary>
      /// <returns>
      /// True if present, false if not present
      /// </returns>
      private bool IsHasp()
      {
         bool isHasp = false;
         _seed = 0;
         _lptnum = 0;

         // The p fields are passed by ref and reused by every service, so they are cleared before
         // each call.
         _p1 = 0;
         _p2 = 0;
         _p3 = 0;
         _p4 = 0;

         HaspWrapper.AccessHasp(HASP_SERVICE.LOCALHASP_ISHASP, _seed,
            _lptnum, _pass1, _pass2, ref _p1, ref _p2, ref _p3, ref _p4);

         if (_p1 == 0)
         {
            isHasp = false;
         }
         else
         {
            isHasp = true;
         }
         return isHasp;
      }

      /// <summary>
      /// checks for a magic number.
      /// </summary>
      /// <returns>True if the local key answers the challenge with the expected codes</returns>
      private bool LocalHaspCode()
      {
         bool isCode = false;
         _seed = 558147239; // Challenge Number;
         _lptnum = 0;

         _p1 = 0;
         _p2 = 0;
         _p3 = 0;
         _p4 = 0;

         HaspWrapper.AccessHasp(HASP_SERVICE.LOCALHASP_HASPCODE, _seed, _lptnum,
            _pass1, _pass2, ref _p1, ref _p2, ref _p3, ref _p4);

         // register all the different hasp keys here.
         isCode = _p1 == 14772 &&
            _p2 == 43927 &&
            _p3 == 23743 &&
            _p4 == 19166;

         return isCode;
      }

      public bool CheckForLocalKey()
      {
         // The challenge is sent only when a key was found.
         bool suceeded = IsHasp();

         if (!suceeded)
            return suceeded;

         suceeded = LocalHaspCode();
         return suceeded;
      }

      public void UseLocal()
      {
         _keyType = KeyType.LocalKey;
      }

      public bool LogonNetHasp()
      {
         if (_isLoggedIn)
            LogOut();

         _seed = 558147239;
         _p1 = 0;
         _p2 = 0;
         _p3 = 0;
         _p4 = 0;

         HaspWrapper.AccessHasp(HASP_SERVICE.NETHASP_LOGIN, _seed, _programNumber,
            _pass1, _pass2, ref _p1, ref _p2, ref _p3, ref _p4);

         _laststatus1 = 0;
         _laststatus2 = 0;
         _laststatus3 = 0;
         _laststatus4 = 0;

         HaspWrapper.AccessHasp(HASP_SERVICE.NETHASP_LASTSTATUS, _seed, _programNumber,
            _pass1, _pass2, ref _laststatus1, ref _laststatus2, ref _laststatus3, ref _laststatus4);

         // A non-zero first status means the login failed, and the login flag and key type are not
         // changed.
         if (_laststatus1 != 0)
         {
            string temp = HaspWrapper.GetErrorDescription(_laststatus1, _laststatus3);
         }
         else
         {
            _isLoggedIn = true;
            _keyType = KeyType.NetworkKey;
         }
         return _isLoggedIn;
      }

      /// <summary>Checks the current Login for a hasp implementation</summary>
      /// <returns>True if one is found otherwise false.</returns>
      public bool CheckForNetworkKey()
      {
         bool isHasp = false;
         _seed = 558147239; //Challenge Number;

         _p1 = 0;
         _p2 = 0;
         _p3 = 0;
         _p4 = 0;

         HaspWrapper.AccessHasp(HASP_SERVICE.NETHASP_HASPCODE, _seed, _programNumber,
            _pass1, _pass2, ref _p1, ref _p2, ref _p3, ref _p4);

         isHasp = _p1 == 14772 &&
            _p2 == 43927 &&
            _p3 == 23743 &&
            _p4 == 19166;

         return isHasp;
      }

      public bool LogOut()
      {
         // If there is no active login, the method reports success without calling the key.
         bool isLoggedOut = !(_isLoggedIn);

         // if were not logged in we dont need to log out
         if (_isLoggedIn)
         {
            _seed = 0;
            _p1 = 0;
            _p2 = 0;
            _p3 = 0;
            _p4 = 0;
            HaspWrapper.AccessHasp(HASP_SERVICE.NETHASP_LOGOUT, _seed, _programNumber,
               _pass1, _pass2, ref _p1, ref _p2, ref _p3, ref _p4);

            _laststatus1 = 0;
            _laststatus2 = 0;
            _laststatus3 = 0;
            _laststatus4 = 0;

            //get last call status
            HaspWrapper.AccessHasp(HASP_SERVICE.NETHASP_LASTSTATUS, _seed, _programNumber,
               _pass1, _pass2, ref _laststatus1, ref _laststatus2, ref _laststatus3, ref _laststatus4);

            if (_laststatus1 == 0)
            {
               isLoggedOut = true;
               _isLoggedIn = false;
               // The key type is reset so ReadBlock and CheckKey fail until a new key type is
               // chosen.
               _keyType = KeyType.UnknownKey;
            }
            else
            {
               isLoggedOut = false;
            }

         }
         return isLoggedOut;
      }
#endregion

      public static DongleReader CreateDongleReader(int programNumber)
      {
         var dongleReader = new DongleReader
                               {
                                  _programNumber = programNumber,
                                  _keyType = KeyType.UnknownKey,
                                  _isLoggedIn = false
                               };

         return dongleReader;
      }

      /// <summary>Reads data from the current key (local or network)</summary>
      /// <param name="location">The starting location to read from</param>
      /// <param name="buffer">The buffer to fill from the key</param>
      /// <param name="dataLen">The length of the data (in integers) to read.</param>
      /// <returns>true if the data is properly read</returns>
      public bool ReadBlock(int location, out byte[] buffer, int dataLen)
      {
         bool success;
         // UnknownKey covers both a fresh reader and one that has just logged out, so UseLocal or
         // a successful LogonNetHasp must come before any read.
         switch (_keyType)
         {
            case KeyType.LocalKey:
               success = ReadBlockLocal(location, out buffer, dataLen);
               break;
            case KeyType.NetworkKey:
               success = ReadBlockNetwork(location, out buffer, dataLen);
               break;
            default:
               success = false;
               buffer = null;
               break;
         }
         return success;
      }

      /// <summary>Reads data from the first 56 bytes of the key (local only)</summary>
      /// <param name="location">The starting location to read from</param>
      /// <param name="buffer">The buffer to fill from the key</param>
      /// <param name="dataLen">The length of the data (in integers) to read.</param>
      /// <returns>true if the data is properly read</returns>
      public bool ReadBlockLocal(int location, out byte[] buffer, int dataLen)
      {
         bool success = false;
         // dataLen counts two-byte words, so the byte buffer is twice as long; for example,
         // dataLen 4 gives 8 bytes. The buffer is allocated even when the read is refused, so
         // callers get a zero-filled array rather than null.
         buffer = new byte[dataLen*2];
         // Each local read repeats the presence and challenge check first, so a key removed since
         // the last check makes the read fail.
         if (CheckForLocalKey())
         {
            // location plus dataLen may reach 56 but not exceed it; location 50 with dataLen 6 is
            // accepted, and dataLen 7 is refused.
            if (location + dataLen > 56)
            {
               success = false;
            }
            else
            {
               _seed = 0; // not used
               _lptnum = 0; // not used
               _p1 = location;
               _p2 = dataLen;
               // _p3 is cleared first so a leftover value from an earlier call is not read as this
               // call's result.
               _p3 = 0; // error return
               System.Runtime.InteropServices.GCHandle hnd;
               // The array is pinned so the native call writes to an address the garbage collector
               // cannot move; the handle is freed only after the call returns.
               hnd = System.Runtime.InteropServices.GCHandle.Alloc(
                  buffer,
                  System.Runtime.InteropServices.GCHandleType.Pinned);
               System.IntPtr addr = hnd.AddrOfPinnedObject();
               try
               {
                  // read the requested block from the cards memory
                  HaspWrapper.AccessHasp(
                     HASP_SERVICE.MEMOHASP_READBLOCK,
                     _seed,
                     _lptnum,
                     _pass1,
                     _pass2,
                     ref _p1,
                     ref _p2,
                     ref _p3,
                     ref addr);
               }
               catch
               {
               }
               hnd.Free();

               success = _p3 == 0;
            }
         }
         return success;
      }

      /// <summary>Reads data from the network key</summary>
      /// <param name="location">The starting location to read from</param>
      /// <param name="buffer">The buffer to fill from the key</param>
      /// <param name="dataLen">The length of the data (in integers) to read.</param>
      /// <returns>true if the data is properly read</returns>
      private bool ReadBlockNetwork(int location, out byte[] buffer, int dataLen)
      {
         bool success = false;
         buffer = new byte[dataLen*2];

         // Each network read repeats the challenge on the current login before touching memory.
         if (CheckForNetworkKey())
         {
            // The network key allows a larger window than the local one: location plus dataLen
            // must not exceed 248.
            if ((location + dataLen) > 248)
            {
               success = false;
            }
            else
            {
               _seed = 0; // not used
               _p1 = location;
               _p2 = dataLen;
               _p3 = 0; // error return

               System.Runtime.InteropServices.GCHandle hnd;
               hnd = System.Runtime.InteropServices.GCHandle.Alloc(
                  buffer,
                  System.Runtime.InteropServices.GCHandleType.Pinned);
               System.IntPtr addr = hnd.AddrOfPinnedObject();

               try
               {
                  // read the requested block from the cards memory
                  HaspWrapper.AccessHasp(
                     HASP_SERVICE.NETHASP_READBLOCK,
                     _seed,
                     _programNumber,
                     _pass1,
                     _pass2,
                     ref _p1,
                     ref _p2,
                     ref _p3,
                     ref addr);
               }
               catch
               {
               }
               hnd.Free();
               _seed = 0;
               _laststatus1 = 0;
               _laststatus2 = 0;
               _laststatus3 = 0;
               _laststatus4 = 0;

               //get last call status
               HaspWrapper.AccessHasp(
                  HASP_SERVICE.NETHASP_LASTSTATUS,
                  _seed,
                  _programNumber,
                  _pass1,
                  _pass2,
                  ref _laststatus1,
                  ref _laststatus2,
                  ref _laststatus3,
                  ref _laststatus4);

               // For the network key, success comes from the last-status query rather than from
               // _p3.
               if (_laststatus1 == 0)
               {
                  success = true;
               }
               else
               {
                  success = false;
               }
            }
         }
         return success;
      }

      /// <summary>Lets see if a card is connected and get the key type</summary>
      /// <returns>true if a card is found</returns>
      public bool CheckKey()
      {
         bool isKey = false;
         // With UnknownKey neither case matches, and the method returns false.
         switch (_keyType)
         {
            case KeyType.LocalKey:
               isKey = CheckForLocalKey();
               break;
            case KeyType.NetworkKey:
               isKey = CheckForNetworkKey();
               break;
         }
         return isKey;
      }
   }
}
