/*
 * Controls access through a hardware license key using the Aladdin HASP runtime and the SafeNet
 * Sentinel admin API. It logs in with one of two vendor codes against a local or network scope and
 * reads the key's read-only memory into the static string data. On the network path it compares
 * the admin API's logincount and sessioncount against a two-digit maximum-user figure read from
 * data at offset 87. The handle hasp1 and the buffer data are static, so a login or read made
 * through any instance is seen by every other instance, and ReleaseAll clears both. CheckVendor,
 * ReadBlock and the user-count checks work only after an earlier login has filled data. Dialogs
 * are shown when no key is found or the user limit is reached.
 */
#region Supporing Classes

using System;
using System.Collections.Generic;
using ArcsForGis.BusinessLayer.Security;
using Aladdin.HASP;
using SafeNet.Sentinel;

#endregion

namespace ArcsForGis.BusinessLayer.Licensing.Hasp
{
    /// <summary>
    /// Instances carry a program number and key type, but the login state and memory contents they
    /// act on live in the static hasp1 and data fields.
    /// </summary>
    public class DongleReader
    {
        #region Private Definitions

        /// <summary>
        /// Login paths that accept both vendor codes try this one only after MyvendorCode has
        /// failed for the same scope.
        /// </summary>
        private const string MyvendorCodeOrginal = "ORIGINAL_VENDOR_CODE_PLACEHOLDER";
        private const string MyvendorCode = "VENDOR_CODE_PLACEHOLDER";//V_2.0

        private const int _passNumber = 2071324366;

        //Start of Component Variables 
        int _p1, _p2, _p3, _p4;

        //End of Component Variables

        //Start of Constant Variables
        private const string LocalScope =
            "<?xml version=\"1.0\" encoding=\"UTF-8\" ?> <haspscope>    <license_manager hostname =\"localhost\" /> </haspscope>";

        /// <summary>
        /// The empty scope puts no limit on where the key may be found, unlike LocalScope, which
        /// names the license manager on localhost. The same scope string is passed to adminGet when
        /// user counts are queried.
        /// </summary>
        private const string NetworkScope =
            "<?xml version='1.0' encoding='UTF-8' ?> <haspscope/> ";
        //End of Constant Variables

        #endregion

        #region Public Defination

        public static string data;
        public static string _data;

        #endregion

        #region Private Members

        int _laststatus1, _laststatus2, _laststatus3, _laststatus4;

        int _programNumber;
        bool _isLoggedIn;
        int _pass1 = 20713;
        int _pass2 = 24366;
        int _seed = 0;
        int _lptnum = 0;
        /// <summary>
        /// A null value means no session handle exists. A non-null handle may still be logged out,
        /// because LogOut keeps the object and only ReleaseAll sets it back to null.
        /// </summary>
        public static Aladdin.HASP.Hasp hasp1;
        SafeNet.Sentinel.AdminApi AdmApi;
        Aladdin.HASP.HaspFile hf;
        Aladdin.HASP.HaspStatus LogSts;
        Aladdin.HASP.HaspStatus Sts;
        /// <summary>
        /// Set to LocalKey or NetworkKey by a successful login and to UnknownKey by LogOut. Both
        /// concurrency checks also set it to NetworkKey before any login is attempted.
        /// </summary>
        private KeyType _keyType;
        private string scope;
        #endregion

        #region Constructors

        /// <summary>
        /// Also sets _isLoggedIn to false. The field is not read anywhere else in this class.
        /// </summary>
        public static DongleReader CreateDongleReader(int programNumber)
        {
            return new DongleReader
                       {
                           _programNumber = programNumber,
                           _keyType = KeyType.UnknownKey,
                           _isLoggedIn = false
                       };

        }

        /// <summary>
        /// Unlike CreateDongleReader, this constructor sets nothing, so _programNumber stays 0.
        /// </summary>
        public DongleReader()
        {
        }

        #endregion

        #region Private Methods

        #region reset Aladdin DataHandling

        //Function: CheckDongleLoggedIn

        public static bool IsDongleLoggedIn()
        {
            // Gives the same answer as CheckDongleLoggedIn because both read the shared static
            // handle.
            if (hasp1 != null)
            {
                return hasp1.IsLoggedIn();
            }

            return false;
        }
        public bool CheckDongleLoggedIn()
        {
            if (hasp1 != null)
            {
                return hasp1.IsLoggedIn();
            }

            return false;

        }

        /// <summary>
        /// Logs out and clears the shared state first, then decides from scratch whether the key's
        /// memory can be read. It returns true only if a non-empty read succeeds, either straight
        /// away or after IsHasp validates the key and OpenLoginToDongle logs in.
        /// </summary>
        public bool CheckDongleLoggedInForDialogClick()
        {
            bool logout = LogOut();
            ReleaseAll();
            var strdata = "";
            var con = false;
            // ReleaseAll has just set hasp1 to null, so this check goes to the else branch, which
            // builds a fresh Hasp handle.
            if (hasp1 != null)
            {
                hf = hasp1.GetFile(HaspFileId.ReadOnly);
                hf.Read(ref strdata);
                if (!string.IsNullOrEmpty(strdata))
                {
                    // customLoginToDongle does not log in. It only turns
                    // GetConcurrentUserChecking's answer into TooManyUsers or StatusOk.
                    if (customLoginToDongle() == HaspStatus.TooManyUsers)
            {
                con = false;
            }
                    else
            {
                con = true;
            }
                }
                else
                {
                    var dongleStatus = IsHasp();
                    if (dongleStatus)
                    {
                        OpenLoginToDongle();
                        if (CheckDongleLoggedIn())
                        {
                            hf = hasp1.GetFile(HaspFileId.ReadOnly);
                            hf.Read(ref strdata);
                            if (!string.IsNullOrEmpty(strdata))
                                con = true;
                            else
                                con = false;
                        }
                        else
                        {
                            ReleaseAll();
                            con = false; // Have to close
                        }
                    }
                    else
                    {
                        ReleaseAll();
                        con = false; // Have to close
                    }
                }
            }
            else
            {
                // The new handle for feature 0 is not logged in yet. Any data read from it decides
                // the result directly, and if the read is empty the code falls back to IsHasp and
                // a full login.
                hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
                if (hasp1 != null)
                {
                    hf = hasp1.GetFile(HaspFileId.ReadOnly);

                    hf = hasp1.GetFile(HaspFileId.ReadOnly);
                    hf.Read(ref strdata);
                    if (!string.IsNullOrEmpty(strdata))
                    {
                        con = true;
                    }
                    else
                    {
                        var dongleStatus = IsHasp();
                        if (dongleStatus)
                        {
                            OpenLoginToDongle();
                            if (CheckDongleLoggedIn())
                            {
                                hf = hasp1.GetFile(HaspFileId.ReadOnly);
                                hf.Read(ref strdata);
                                if (!string.IsNullOrEmpty(strdata))
                                    con = true;
                                else
                                    con = false;
                            }
                            else
                            {
                                ReleaseAll();
                                con = false; // Have to close
                            }
                        }
                        else
                        {
                            // Taken when IsHasp found no key whose vendor text matches. The user
                            // is told the key is missing, and the shared state is cleared.
                            HaspCustomMesage.HKeyNotFoundMsgBox();
                            ReleaseAll();
                            con = false; // Have to close
                        }
                    }
                }
            }
            return con;
        }

        /// <summary>
        /// Tries four logins in fixed order until one succeeds: MyvendorCode on the local scope,
        /// MyvendorCode on the network scope, then the original code on the local and network
        /// scopes. The first success reads the key memory into data. If a session is already open,
        /// no login happens here, strStatus1 stays null and the method returns false. Any exception
        /// shows the invalid-USB message and also returns false.
        /// </summary>
        public bool IsHasp()
        {
            bool ressult = false;
            string strStatus1 = null;
            try
            {
                if (!IsDongleLoggedIn())
                {
                    hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
                    hf = hasp1.GetFile(HaspFileId.ReadOnly);
                    if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                        strStatus1 = "StatusOk";
                    }
                    else if (hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                        strStatus1 = "StatusOk";
                    }
                    else if (hasp1.Login(MyvendorCodeOrginal, LocalScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                        strStatus1 = "StatusOk";
                    }
                    else if (hasp1.Login(MyvendorCodeOrginal, NetworkScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                        strStatus1 = "StatusOk";
                    }
                }

                // True only when one of the four logins in this call succeeded.
                if (strStatus1 == "StatusOk")
                {
                    if (CheckVendor())
                    {
                        ressult = true;
                    }
                    else
                    {
                        ressult = false;
                    }
                    // The session is closed whatever CheckVendor decided, so a true result means a
                    // valid key but leaves hasp1 logged out.
                    var statuslog = LogOut();

                }
            }
            catch (Exception)
            {
                HaspCustomMesage.InvalidUSB();
            }
            return ressult;
        }

        /// <summary>
        /// Matches 30 characters of data starting at offset 56, after trimming, against a fixed
        /// vendor text, so data must hold at least 86 characters.
        /// </summary>
        public bool CheckVendor()
        {

            if (data != null)
            {
                if (data.Substring(56, 30).Trim() ==
                    "Talbevio Marine Ltd was Dorretia")
                    return true;
                else
                    return false;
            }
            else
            {
                // When data is null, this refreshes the shared data through a new reader if a
                // session is open. It still returns false, so only a later call can see the
                // refreshed text.
                var objectDongle = CreateDongleReader(26);
                if (CheckDongleLoggedIn())
                {
                    objectDongle.SetDataForReadBlock();
                }
                return false;
            }
        }

        //Initial Functions

        //Function: CustomloginToDongle

        public HaspStatus customLoginToDongle()
        {
            // Makes no login attempt. The result depends entirely on the user counts and on
            // whether data is already filled.
            bool strStatus = GetConcurrentUserChecking();
            if (strStatus)
            {
                return HaspStatus.StatusOk;
            }
            else
            {
                return HaspStatus.TooManyUsers;
            }
        }
        //Function:LocalLoginToDongle

        public HaspStatus LocalLoginToDongle()
        {

            // Tries only the local scope, first with MyvendorCode and then with the original code.
            // On failure it returns the status of the second attempt, so the caller sees why that
            // attempt failed.
            hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
            hf = hasp1.GetFile(HaspFileId.ReadOnly);
            if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
            {
                _keyType = KeyType.LocalKey;
                hf.Read(ref data);
                return HaspStatus.StatusOk;
            }
            var loginStatus = hasp1.Login(MyvendorCodeOrginal, LocalScope);
            if (loginStatus == HaspStatus.StatusOk)
            {
                _keyType = KeyType.LocalKey;
                hf.Read(ref data);
            }
            return loginStatus;
        }

        //Function: LoginToDongle

        public HaspStatus LoginToDongle()
        {
            // The user-count check runs before any login in this call, so it relies on whatever
            // data an earlier login left behind. A local login succeeds whatever the check
            // returned. The network path is tried only when the check passed; otherwise the
            // user-limit dialog opens and the shared state is cleared.
            hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
            hf = hasp1.GetFile(HaspFileId.ReadOnly);
            var strStatus = GetConcurrentUserChecking();
            if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
            {
                _keyType = KeyType.LocalKey;
                hf.Read(ref data);
                return HaspStatus.StatusOk;

            }

            if (hasp1.Login(MyvendorCodeOrginal, LocalScope) == HaspStatus.StatusOk)
            {
                _keyType = KeyType.LocalKey;
                hf.Read(ref data);
                return HaspStatus.StatusOk;

            }

            if (strStatus)
            {
                var strStatus1 = hasp1.Login(MyvendorCode, NetworkScope);
                if (strStatus1 == HaspStatus.StatusOk)
                {

                    string strQuery;

                    string result = null;
                    int intCurrentMaximumUser = 0;
                    // Asks the admin API for every feature element. The reply is scanned as plain
                    // text rather than parsed as XML.
                    strQuery = "<admin> <feature>  <element name=\"*\" /> </feature></admin>";
                    _keyType = KeyType.NetworkKey;
                    hf.Read(ref data);
                    //popup form open
                    var f = new MaximumUser();
                    // This dialog stays open while the counts are polled, and the loop closes it
                    // when it ends.
                    f.Show();

                    AdmApi = new AdminApi();
                    AdmApi.connect();


                    // Polls up to 10001 times. Each pass re-reads the current login count and
                    // compares it with the maximum taken from data. With "05" at offset 87 and a
                    // logincount of 7, the over-limit branch runs. A count of 5 ends the loop
                    // quietly, and a count of 3 keeps polling until the loop runs out.
                    for (int j = 0; j <= 10000; j++)
                    {
                        AdmApi.adminGet(NetworkScope, strQuery, ref result);
                        var intMaximumUser = Convert.ToInt32(data.Substring(87, 2));

                        // 12 is the length of "<logincount>". Everything up to and including the
                        // first opening tag is removed, then the text is cut at the closing tag,
                        // so "...<logincount>3</logincount>..." yields 3.
                        result = result.Remove(0, result.IndexOf("<logincount>") + 12);
                        intCurrentMaximumUser = Convert.ToInt32(result.Remove(result.IndexOf("</logincount>")));
                        if (intCurrentMaximumUser > intMaximumUser)
                        {
                            f.Close();

                            double loginstorage = intCurrentMaximumUser;
                            double loginstorage1 = (intCurrentMaximumUser - intMaximumUser);

                            // The counts are passed in words, so a current count of 7 against a
                            // maximum of 5 gives "Seven " and "Two ".
                            string amt = AmountInWords(loginstorage);
                            string amt1 = AmountInWords(loginstorage1);
                            // Application.Run shows the form modally and blocks until it closes.
                            // After that the session is logged out and released.
                            System.Windows.Forms.Application.Run(new CustomMessageBox.Form4(amt, amt1));
                            var status = LogOut();
                            ReleaseAll();
                            break;
                        }
                        //Maxuser and currentuser are same so break the login here
                        else if (intCurrentMaximumUser == intMaximumUser)
                        {
                            f.Close();
                            break;
                        }
                    }

                    // The method returns StatusOk after any successful network login, including
                    // when the over-limit branch has already logged out and released the key.
                    f.Close();
                    return HaspStatus.StatusOk;
                }
                else if (hasp1.Login(MyvendorCodeOrginal, NetworkScope) == HaspStatus.StatusOk)
                {
                    // Repeats the network polling above, here after a login with the original
                    // vendor code.
                    string strQuery;

                    string result = null;
                    int intCurrentMaximumUser = 0;
                    strQuery = "<admin> <feature>  <element name=\"*\" /> </feature></admin>";
                    _keyType = KeyType.NetworkKey;
                    hf.Read(ref data);
                    //popup form open
                    var f = new MaximumUser();
                    f.Show();

                    AdmApi = new AdminApi();
                    AdmApi.connect();


                    for (int j = 0; j <= 10000; j++)
                    {
                        AdmApi.adminGet(NetworkScope, strQuery, ref result);
                        var intMaximumUser = Convert.ToInt32(data.Substring(87, 2));

                        result = result.Remove(0, result.IndexOf("<logincount>") + 12);
                        intCurrentMaximumUser = Convert.ToInt32(result.Remove(result.IndexOf("</logincount>")));
                        if (intCurrentMaximumUser > intMaximumUser)
                        {
                            f.Close();

                            double loginstorage = intCurrentMaximumUser;
                            double loginstorage1 = (intCurrentMaximumUser - intMaximumUser);

                            string amt = AmountInWords(loginstorage);
                            string amt1 = AmountInWords(loginstorage1);
                            System.Windows.Forms.Application.Run(new CustomMessageBox.Form4(amt, amt1));
                            var status = LogOut();
                            ReleaseAll();
                            break;
                        }
                        //Maxuser and currentuser are same so break the login here
                        else if (intCurrentMaximumUser == intMaximumUser)
                        {
                            f.Close();
                            break;
                        }
                    }

                    f.Close();
                    return HaspStatus.StatusOk;
                }


                else
                {
                    // Neither vendor code could log in on the network scope, even though the
                    // user-count check passed.
                    return HaspStatus.DeviceError;
                }
            }
            else
            {

                // The user-count check failed, so no network login is attempted.
                System.Windows.Forms.Application.Run(new CustomMessageBox.Form3());
                ReleaseAll();
                return HaspStatus.TooManyUsers;
            }
        }
        /// <summary>
        /// Returns true only when both the login count and the session count are below the maximum
        /// stored at offset 87 of data. With a maximum of "10", 4 logins and 9 sessions pass, but
        /// 10 sessions fail. When data is empty it only logs in to fill data and returns false, so
        /// a second call is needed to get a real answer.
        /// </summary>
        public bool GetConcurrentUserChecking()
        {
            _keyType = KeyType.NetworkKey;
            string strQuery;
            string result = null;
            int intMaximumUser = 0;
            int intCurrentMaximumUser = 0;
            strQuery = "<admin> <feature>  <element name=\"*\" /> </feature></admin>";
            AdmApi = new AdminApi();
            AdmApi.connect();
            AdmApi.adminGet(NetworkScope, strQuery, ref result);
            if (!string.IsNullOrEmpty(data))
            {
                var intMMaximumUser = Convert.ToInt32(data.Substring(87, 2));

                result = result.Remove(0, result.IndexOf("<logincount>") + 12);
                intCurrentMaximumUser = Convert.ToInt32(result.Remove(result.IndexOf("</logincount>")));
                // The search starts after the part of the reply already removed. 14 is the length
                // of "<sessioncount>".
                result = result.Remove(0, result.IndexOf("<sessioncount>") + 14);
                var intCurrentConcurrentUser = Convert.ToInt32(result.Remove(result.IndexOf("</sessioncount>")));

                if (intCurrentMaximumUser < intMMaximumUser && intCurrentConcurrentUser < intMMaximumUser)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (!IsDongleLoggedIn())
                {
                    hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
                    hf = hasp1.GetFile(HaspFileId.ReadOnly);
                    if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                    else if (hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                    else if (hasp1.Login(MyvendorCodeOrginal, LocalScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                    else if (hasp1.Login(MyvendorCodeOrginal, NetworkScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Shows an "Enter" message box on each call. Only MyvendorCode is tried, and the network
        /// login depends on the looser check in OpenGetConcurrentUserChecking.
        /// </summary>
        public HaspStatus OpenLoginToDongle()
        {
            System.Windows.Forms.MessageBox.Show("Enter");
            hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
            hf = hasp1.GetFile(HaspFileId.ReadOnly);
            var strStatus = OpenGetConcurrentUserChecking();
            if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
            {
                _keyType = KeyType.LocalKey;
                hf.Read(ref data);
                return HaspStatus.StatusOk;

            }
            if (strStatus)
            {
                var strStatus1 = hasp1.Login(MyvendorCode, NetworkScope);
                if (strStatus1 == HaspStatus.StatusOk)
                {
                    _keyType = KeyType.NetworkKey;
                    hf.Read(ref data);
                    return HaspStatus.StatusOk;
                }
                return HaspStatus.DeviceError;
            }

            System.Windows.Forms.Application.Run(new CustomMessageBox.Form3());
            ReleaseAll();
            return HaspStatus.TooManyUsers;
        }
        /// <summary>
        /// Differs from GetConcurrentUserChecking in that only the login count decides the result,
        /// even though the session count is parsed. Its empty-data fallback also tries only
        /// MyvendorCode.
        /// </summary>
        public bool OpenGetConcurrentUserChecking()
        {
            _keyType = KeyType.NetworkKey;
            string strQuery;
            string result = null;
            int intMaximumUser, intCurrentMaximumUser;
            intMaximumUser = intCurrentMaximumUser = 0;
            int intCurrentConcurrentUser = 0;
            strQuery = "<admin> <feature>  <element name=\"*\" /> </feature></admin>";
            AdmApi = new AdminApi();
            AdmApi.connect();
            AdmApi.adminGet(NetworkScope, strQuery, ref result);
            if (!string.IsNullOrEmpty(data))
            {
                var intMMaximumUser = Convert.ToInt32(data.Substring(87, 2));

                result = result.Remove(0, result.IndexOf("<logincount>") + 12);
                intCurrentMaximumUser = Convert.ToInt32(result.Remove(result.IndexOf("</logincount>")));
                result = result.Remove(0, result.IndexOf("<sessioncount>") + 14);
                intCurrentConcurrentUser = Convert.ToInt32(result.Remove(result.IndexOf("</sessioncount>")));

                if (intCurrentMaximumUser < intMMaximumUser)
                {
                    return true;
                }
            }
            else
            {
                if (!IsDongleLoggedIn())
                {
                    hasp1 = new Aladdin.HASP.Hasp(HaspFeature.FromFeature(0));
                    hf = hasp1.GetFile(HaspFileId.ReadOnly);
                    if (hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                    else if (hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk)
                    {
                        hf.Read(ref data);
                    }
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Reloads data from the read-only memory when a session is open. Otherwise data keeps its
        /// previous value, which may be null.
        /// </summary>
        public void SetDataForReadBlock()
        {
            if (IsDongleLoggedIn())
            {
                hf = hasp1.GetFile(HaspFileId.ReadOnly);
                hf.Read(ref data);
            }
        }

        //Function: CheckForLocalKey

        public bool CheckForLocalKey()
        {
            // This performs a real login rather than a passive check. On success the session stays
            // open, but data and _keyType are not updated.
            if (hasp1 != null)
            {
                return hasp1.Login(MyvendorCode, LocalScope) == HaspStatus.StatusOk;
            }
            return false;
        }

        //Function: CheckForNetworkKey

        public bool CheckForNetworkKey()
        {
            if (hasp1 != null)
            {
                return hasp1.Login(MyvendorCode, NetworkScope) == HaspStatus.StatusOk;
            }
            return false;
        }

        //Logout Functions

        //Function: Logout

        public bool LogOut()
        {
            // Returns false when no handle exists or the handle is not logged in. Status code 503
            // is accepted as success alongside StatusOk. The handle object is kept, so
            // IsDongleLoggedIn becomes false but hasp1 stays non-null.
            var istrue = false;
            if (hasp1 != null)
            {
                if (hasp1.IsLoggedIn())
                {
                    LogSts = hasp1.Logout();
                    _keyType = KeyType.UnknownKey;
                    if ((int)(LogSts) == 503 || LogSts == HaspStatus.StatusOk)
                        istrue = true;
                    else
                        istrue = false;
                }
                else
                {
                    _keyType = KeyType.UnknownKey;
                    return false;
                }
            }
            return istrue;

        }

        //Data Reading Functions

        //Function:ReadBlock

        public bool ReadBlock(int location, out byte[] buffer, int dataLen)
        {
            // Each output byte comes from one hex character of data. For example, location 2 and
            // dataLen 3 over "0A3F7" give the bytes 10, 3 and 15. Reads reaching past character 41
            // are refused, and the buffer then stays all zeros. A non-hex character makes
            // int.Parse throw.
            bool isTrue = false;
            buffer = new byte[dataLen];
            SetDataForReadBlock();
            if (!string.IsNullOrEmpty(data))
            {
                if (location + dataLen > 41)
                {
                    isTrue = false;
                }
                else
                {
                    int i;
                    for (i = 0; i < dataLen; i++)
                    {
                        buffer[i] = Convert.ToByte(int.Parse(data.Substring(location + i, 1),
                                                             System.Globalization.NumberStyles.HexNumber));
                    }
                    // After the loop, i equals dataLen, because a parse failure would have thrown
                    // out of the method before this point.
                    if (i == dataLen)
                    {
                        isTrue = true;
                    }
                }
            }
            return isTrue;
        }

        #endregion

        #region Checking Hasp Key

        /// <summary>
        /// Both checks log in with MyvendorCode, so a true result leaves a session open. Neither
        /// check reads data.
        /// </summary>
        public bool CheckKey()
        {
            bool isHasp = false;
            if (CheckForLocalKey())
                isHasp = true;
            else if (CheckForNetworkKey())
                isHasp = true;
            return isHasp;
        }

        #endregion

  /// <summary>
  /// Builds English words by recursion, and the cast drops any fraction. A zero remainder returns
  /// an empty string, so trailing parts disappear, and every word ends with a space. For example,
  /// 125 becomes "One Hundred " + "Twenty " + "Five ", and 250 becomes "Two " + "Hundred " + "Fifty
  /// ".
  /// </summary>
  public static string AmountInWords(double amount)
        {
            int Amount = (int)amount;
            if (Amount == 0)
            {
                return "";
            }
            if (Amount > 0 && Amount <= 19)
            {
                string[] units ={"One", "Two", "Three", "Four", "Five", "Six",
                                "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve",
                                "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen",
                                "Eighteen", "Nineteen"};
                return units[Amount - 1] + " ";
            }
            if (Amount >= 20 && Amount <= 99)
            {
                string[] tens =
                  {"Twenty", "Thirty", "Forty", "Fifty", "Sixty",
                  "Seventy", "Eighty", "Ninety"};
                return tens[(Amount / 10) - 2] + " " + AmountInWords(Amount % 10);
            }
            if (Amount >= 100 && Amount <= 199)
            {
                return "One Hundred " + AmountInWords(Amount % 100);
            }
            if (Amount >= 200 && Amount <= 999)
            {
                return AmountInWords(Amount / 100) + "Hundred "
                  + AmountInWords(Amount % 100);
            }
            if (Amount >= 1000 && Amount <= 1999)
            {
                return "One Thousand " + AmountInWords(Amount % 1000);
            }
            if (Amount >= 2000 && Amount <= 999999)
            {
                return AmountInWords(Amount / 1000) + "Thousand "
                  + AmountInWords(Amount % 1000);
            }
            if (Amount >= 1000000 && Amount <= 1999999)
            {
                return "One Million " + AmountInWords(Amount % 1000000);
            }
            if (Amount >= 1000000 && Amount <= 999999999)
            {
                return AmountInWords(Amount / 1000000) + "Million "
                  + AmountInWords(Amount % 1000000);
            }
            if (Amount >= 1000000000 && Amount <= 1999999999)
            {
                return "One Billion " + AmountInWords(Amount % 1000000000);
            }
            else
            {
                return AmountInWords(Amount / 1000000000) + "Billion "
                  + AmountInWords(Amount % 1000000000);
            }
        }
        /// <summary>
        /// Drops the shared handle and data without logging out. Callers that need the session
        /// closed call LogOut first, as CheckDongleLoggedInForDialogClick does.
        /// </summary>
        public static void ReleaseAll()
        {
            hasp1 = null;
            data = null;
        }

        #endregion

    }
}
