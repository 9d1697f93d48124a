/*
 * Talks to a Sentinel/HASP dongle through feature 0. LocalORNetwork and DeepakcustomIsHasp try a
 * login with the first vendor code against a localhost-only scope and then an unrestricted scope,
 * and only after both fail do they try the second vendor code the same way. On the first
 * successful login they read the read-only memory file into the static data string and compare a
 * vendor marker in it through CheckVendor. Each attempt then logs out, disposes the session and
 * runs an admin-API query. The static hasp1 and data are shared by every instance and by LogOut,
 * CheckVendor and ReleaseAll.
 */
using System;
using ArcsForGis.Common;
using Aladdin.HASP;
using ARCSLoaderForPelvoLio;
using ArcsForGis.BusinessLayer.Licensing.Hasp;

namespace ArcsForGis.BusinessLayer.Licensing
{
    public class NewDongle
    {
        #region [[ FIELDS ]]

        /// <summary>
        /// Reset together by Initialise.
        /// </summary>
        private bool IsInitialised = false, PinChecked = false, IgnorePin = false;


        const int _passNumber = 2071324366;
        int _p1, _p2, _p3, _p4;

        const string MyvendorCode = "<VENDOR_CODE_PLACEHOLDER>";

        const string MyvendorCodeOrginal = "<ORIGINAL_VENDOR_CODE_PLACEHOLDER>";


        /// <summary>
        /// Limits login to a license manager on the local host.
        /// </summary>
        private const string LocalScope = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?> <haspscope>" +
                                          "    <license_manager hostname =\"localhost\" />" +
                                          " </haspscope>";

        /// <summary>
        /// Has no license_manager element, so login is not restricted to localhost the way
        /// LocalScope restricts it.
        /// </summary>
        private const string NetworkScope = "<?xml version='1.0' encoding='UTF-8' ?> <haspscope/> ";

        int _laststatus1 = 0, _laststatus2 = 0, _laststatus3 = 0, _laststatus4 = 0;


        int _programNumber;
        /// <summary>
        /// Static, so a memory read by one reader is what every instance's CheckVendor sees until
        /// ReleaseAll clears it.
        /// </summary>
        public static string data;
        public static string _data;

        bool _isLoggedIn;
        public static Aladdin.HASP.Hasp hasp1;
        SafeNet.Sentinel.AdminApi AdmApi;
        HaspFile hf;
        HaspStatus LogSts;
        HaspStatus Sts;
        private KeyType _keyType;
        string scope;
        #endregion

        #region [[ API EXPORTED FUNCTIONS ]]


        /// <summary>
        /// Starts with an unknown key type and not logged in; no dongle access happens here.
        /// </summary>
        public static NewDongle CreateDongleReader(int programNumber)
        {
            var reader = new NewDongle();
            reader._programNumber = programNumber;
            reader._keyType = KeyType.UnknownKey;
            reader._isLoggedIn = false;
            return reader;
        }

        /// <summary>
        /// Returns "Local" or "Network" for the scope that accepted the login, or "" when no login
        /// succeeds or the vendor marker does not match. The demo or original flag on GMARCSBase is
        /// set on any successful login, whether or not the marker matches.
        /// </summary>
        public string LocalORNetwork()
        {
            string test, newpath2 = null;
            test = "<admin>" +
                    " <feature>" +
                    " <element name=\"*\" />" +
                    " </feature></admin>";
            string loc = "";

            hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
            hf = hasp1.GetFile(HaspFileId.ReadOnly);

            
            // The else-if chain stops at the first successful login, so the first vendor code with
            // the local scope has priority.
            if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
            {
                hf.Read(ref data);
                if (CheckVendor()) { loc = "Local"; }
                GMARCSBase.SentinelDemo = true;
            }
            else if (hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk)
            {
                hf.Read(ref data);
                if (CheckVendor()) { loc = "Network"; }

                GMARCSBase.SentinelDemo = true;
            }
            else if (hasp1.Login(MyvendorCodeOrginal, LocalScope) == HaspStatus.StatusOk)
            {
                hf.Read(ref data);
                if (CheckVendor()) { loc = "Local"; }

                GMARCSBase.SentinelOrginal = true;
            }
            else if (hasp1.Login(MyvendorCodeOrginal, NetworkScope) == HaspStatus.StatusOk)
            {
                hf.Read(ref data);
                if (CheckVendor()) { loc = "Network"; }

                GMARCSBase.SentinelOrginal = true;
            }
            hasp1.Logout();
            hasp1.Dispose();

            AdmApi = new SafeNet.Sentinel.AdminApi();
            AdmApi.connect();
            AdmApi.adminGet(NetworkScope, test, ref newpath2);

            return loc;
        }

        /// <summary>
        /// Builds a throwaway reader with program number 26 and reports DeepakcustomIsHasp's
        /// result.
        /// </summary>
        public static bool customCheckDongleConnected()
        {
            bool connected = false;
            var ndongle = CreateDongleReader(26);
            bool b = ndongle.DeepakcustomIsHasp();
            if (b)
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
            return connected;
        }

        /// <summary>
        /// Same login order as LocalORNetwork, but it sets no GMARCSBase flags. It returns true
        /// only when a login succeeds and CheckVendor matches. Any exception from the dongle or
        /// admin calls is caught, InvalidUSB is shown and false is returned.
        /// </summary>
        public bool DeepakcustomIsHasp()
        {
            bool check = false;
            string statuss = null;
            string test, newpath2 = null;
            test = "<admin>" +
                    " <feature>" +
                    " <element name=\"*\" />" +
                    " </feature></admin>";
            try
            {
                hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
                hf = hasp1.GetFile(HaspFileId.ReadOnly);
                if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
                {
                    hf.Read(ref data);
                    statuss = "StatusOk";
                }
                else if (hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk)
                {
                    hf.Read(ref data);
                    statuss = "StatusOk";
                }

                else if (hasp1.Login(MyvendorCodeOrginal, LocalScope) == HaspStatus.StatusOk)
                {
                    hf.Read(ref data);
                    statuss = "StatusOk";
                }
                else if (hasp1.Login(MyvendorCodeOrginal, NetworkScope) == HaspStatus.StatusOk)
                {
                    hf.Read(ref data);
                    statuss = "StatusOk";
                }

                if (statuss == "StatusOk")
                {
                    if (CheckVendor())
                    {
                        check = true;
                    }
                    else
                    {
                        check = false;
                    }

                }

                hasp1.Logout();
                hasp1.Dispose();
                AdmApi = new SafeNet.Sentinel.AdminApi();
                AdmApi.connect();
                AdmApi.adminGet(NetworkScope, test, ref newpath2);
            }
            catch (Exception)
            {
                HaspCustomMesage.InvalidUSB();
            }
            return check;
        }
        /// <summary>
        /// Performs no dongle access; it clears the flags and sets IsInitialised to the argument,
        /// which is also what it returns.
        /// </summary>
        public bool Initialise(bool UseHardwareKey)
        {
            IsInitialised = false; PinChecked = false; IgnorePin = false;

            if (UseHardwareKey)
            {
                IsInitialised = true;
            }
            else
            {
                IsInitialised = false;
            }


            return IsInitialised;
        }
        /// <summary>
        /// Compares characters 56–85 of the last memory read, trimmed, with a fixed marker. It
        /// returns false when nothing has been read, and data shorter than 86 characters throws
        /// from Substring.
        /// </summary>
        public bool CheckVendor()
        {
            if (data != null)
            {
                if (data.Substring(56, 30).Trim() == "Talbevio Marine Ltd was Dorretia")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns true only if the shared session was logged in and the logout reports OK or
        /// already logged out. It returns false when there is no session or it is not logged in.
        /// The key type is reset in both of those cases.
        /// </summary>
        public bool LogOut()
        {
            bool check = false;
            if (hasp1 != null)
            {
                if (hasp1.IsLoggedIn())
                {
                    LogSts = hasp1.Logout();
                    _keyType = KeyType.UnknownKey;
                    if (LogSts == HaspStatus.AlreadyLoggedOut || LogSts == HaspStatus.StatusOk) check = true; else check = false;
                }
                else
                {
                    _keyType = KeyType.UnknownKey;
                    return false;
                }
            }
            return check;
        }

        /// <summary>
        /// Drops the shared session and memory copy without logging out; CheckVendor returns false
        /// until the next read.
        /// </summary>
        public static void ReleaseAll()
        {
            hasp1 = null;
            data = null;
        }
        #endregion

        #region private members


        int _pass1 = 0x50E9, _pass2 = 0x5F2E;
        int _seed = 0, _lptnum = 0;
        #endregion
    }
}
