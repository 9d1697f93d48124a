/*
 * Reads a licence file made of fixed-width fields into string properties and checks its stored
 * six-byte MAC against a hardware key. Either Fetch overload creates the instance, sets the file
 * path and calls Read, which fills the raw char buffers and the properties in file order. CheckMac
 * then packs those same raw buffers back into a 414-byte block, so its answer only means something
 * after Read has set IsRead. Until the file has been read in full, both permit-kind properties
 * report false.
 */
using System;
using System.IO;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
//------------------------------------------------------------------------
namespace ArcsForGis.BusinessLayer.Licensing
//------------------------------------------------------------------------
{
    public class LicenseFileInfo
    //------------------------------------------------------------------------
    {
        public bool UsesNavigatorPermits
        //------------------------------------------------------------------------
        {
            get
            //------------------------------------------------------------------------
            {
                // Gated on IsRead so an unread or short file reports neither permit kind.
                return IsRead && _isNavigator;
            }
        }

        //------------------------------------------------------------------------
        public bool UsesSkipperPermits
        //------------------------------------------------------------------------
        {
            get
            //------------------------------------------------------------------------
            {
                // Without the IsRead check this would be true for any instance whose file failed
                // to read, because _isNavigator starts false.
                return IsRead && !_isNavigator;
            }
        }

        //------------------------------------------------------------------------
        public String Licensee
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public String VesselName
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public String Address1
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public String Address2
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public String Address3
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public String Address4
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public String Address5
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public String Address6
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public String HostSystemName
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public String UserPermit
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public String LicenceType
        //------------------------------------------------------------------------
        {
            get;
            private set;
        }
        //------------------------------------------------------------------------
        public bool IsRead
        //------------------------------------------------------------------------
        {
            // Read sets this false at its start and true only when all 12 characters of the
            // trailing MAC field were read.
            get;
            private set;
        }

        //------------------------------------------------------------------------
        public static LicenseFileInfo Fetch(Boolean bWarningOnly)
        //------------------------------------------------------------------------
        {
            // The constructor is private, so the two Fetch overloads are the only way to get an
            // instance, and each one reads the file before returning it.
            LicenseFileInfo licenceFileInfo = new LicenseFileInfo();
            RegistryHelper regHelper = RegistryHelper.FetchSingleton();

            // The registry value is used exactly as stored, so it must already end in a separator:
            // "C:\ARCS\" gives "C:\ARCS\Licence\GB.LCN".
            licenceFileInfo._filePath = regHelper.GetArcsPath();

            // An empty ARCS path throws here, before any file access. This is the only failure in
            // this class that throws instead of being recorded through MessageRecorder.
            if (licenceFileInfo._filePath.Length == 0)
            {
                throw new ArgumentException("ARCS Path is required!");
            }
            licenceFileInfo._filePath += "Licence\\GB.LCN";
            // bWarningOnly only changes how a failed read is reported: as a warning instead of an
            // error.
            licenceFileInfo.Read(bWarningOnly);

            return licenceFileInfo;
        }

        //------------------------------------------------------------------------
        public static LicenseFileInfo Fetch(String licenseFilePath)
        //------------------------------------------------------------------------
        {
            // Unlike the registry overload, this one does not check the path for emptiness. A
            // failed read is always recorded as an error.
            LicenseFileInfo licenceFileInfo = new LicenseFileInfo();

            licenceFileInfo._filePath = licenseFilePath;
            licenceFileInfo.Read(false);

            return licenceFileInfo;
        }

        String _filePath = String.Empty;

        Boolean _isNavigator = false;

        /// <summary>
        /// Each buffer is one element larger than the field it holds (41 for 40, 17 for 16, 3 for
        /// 2, 37 for 36). Read and CheckMac only ever use the field width.
        /// </summary>
        Char[] _licensee = new Char[41];
        Char[] _vesselName = new Char[41];
        Char[] _address1 = new Char[41];
        Char[] _address2 = new Char[41];
        Char[] _address3 = new Char[41];
        Char[] _address4 = new Char[41];
        Char[] _address5 = new Char[41];
        Char[] _address6 = new Char[41];
        Char[] _hostSystemName = new Char[41];
        Char[] _userPermit = new Char[17];
        Char[] _licenceType = new Char[3];
        /// <summary>
        /// These 36 characters have no property. They are kept only so CheckMac can include them in
        /// the 414-byte block.
        /// </summary>
        Char[] _data = new Char[37];

        /// <summary>
        /// Replaced by the converted MAC characters only when the MAC field was read in full.
        /// Otherwise it keeps its initial six-byte array.
        /// </summary>
        Byte[] _mac = new Byte[6];
        //------------------------------------------------------------------------
        LicenseFileInfo()
        //------------------------------------------------------------------------
        {
        }

        //------------------------------------------------------------------------
        void Read(Boolean bWarningOnly)
        //------------------------------------------------------------------------
        {
            // Reset first so every path that never reaches the MAC field, including a missing
            // file, ends with IsRead false.
            IsRead = false;
            FileInfo licenceFileInfo = new FileInfo(_filePath);
            // A missing file skips the reader entirely and falls through to the failure report
            // below.
            if (licenceFileInfo.Exists)
            {
                using (StreamReader reader = new StreamReader(_filePath))
                {
                    // Fields follow each other with no separators: licensee at offset 0, vessel
                    // 40, addresses 80 to 319, host 320, user permit 360, type 376, data 378 and
                    // MAC 414 to 425. The counts these reads return are ignored, so a short file
                    // is only detected at the MAC read.
                    reader.Read(_licensee, 0, 40);
                    Licensee = _licensee.ConvertToTrimmedString(0, 40);

                    reader.Read(_vesselName, 0, 40);
                    VesselName = _vesselName.ConvertToTrimmedString(0, 40);

                    reader.Read(_address1, 0, 40);
                    Address1 = _address1.ConvertToTrimmedString(0, 40);

                    reader.Read(_address2, 0, 40);
                    Address2 = _address2.ConvertToTrimmedString(0, 40);

                    reader.Read(_address3, 0, 40);
                    Address3 = _address3.ConvertToTrimmedString(0, 40);

                    reader.Read(_address4, 0, 40);
                    Address4 = _address4.ConvertToTrimmedString(0, 40);

                    reader.Read(_address5, 0, 40);
                    Address5 = _address5.ConvertToTrimmedString(0, 40);

                    reader.Read(_address6, 0, 40);
                    Address6 = _address6.ConvertToTrimmedString(0, 40);

                    reader.Read(_hostSystemName, 0, 40);
                    HostSystemName = _hostSystemName.ConvertToTrimmedString(0, 40);

                    reader.Read(_userPermit, 0, 16);
                    UserPermit = _userPermit.ConvertToTrimmedString(0, 16);

                    reader.Read(_licenceType, 0, 2);

                    // Only the first character of the two-character type field decides. Any value
                    // other than 'N', blank included, is treated as skipper.
                    if (_licenceType[0] == 'N')
                    {
                        _isNavigator = true;
                        LicenceType = "Navigator Service";
                    }
                    else
                    {
                        _isNavigator = false;
                        LicenceType = "Skipper Service";
                    }

                    // Kept raw with no conversion, because it only feeds the MAC check.
                    reader.Read(_data, 0, 36);

                    Char[] macCharArray = new Char[13];
                    // A file that ends before 426 characters makes this read return fewer than 12,
                    // so IsRead stays false and _mac is left untouched.
                    IsRead = (reader.Read(macCharArray, 0, 12) == 12);

                    if (IsRead)
                    {
                        // The 12 characters are upper-cased and converted into the byte array that
                        // CheckMac later passes to Kda.
                        String macString = macCharArray.ConvertToUppercaseString(0, 12);
                        _mac = macString.ConvertHexStringToByteArray();
                    }
                }
            }


            // The warning text speaks of a missing file even when the file exists but is too
            // short; the error text names the path instead.
            if (!IsRead)
            {
                if (bWarningOnly)
                    MessageRecorder.RecordWarning("Licence File Not found - Please Install Permit");
                else
                    MessageRecorder.RecordError(string.Format("Failed to read license file {0}!", _filePath));
            }
        }

        //------------------------------------------------------------------------
        void MemCopy(Char[] source, Int32 numCharsToCopy, Byte[] dest, Int32 destStartIndex)
        //------------------------------------------------------------------------
        {
            // Copies numCharsToCopy bytes from the converted array, so the conversion is relied on
            // to give one byte per character.
            Array.Copy(source.ConvertToByteArray(0, numCharsToCopy), 0, dest, destStartIndex, numCharsToCopy);
        }

        //------------------------------------------------------------------------
        public bool CheckMac(Boolean bUseHardwareKey ,Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            // checkMac starts false and only a found key can change it, so with neither key flag
            // set the method returns false. For each found key with hardware use on, the licence
            // block goes through Ahf into licenceMac, the key's GetUid and GetMcdp bytes go
            // through Ahf into keyMac, and Kda combines _mac with keyMac into newMac for
            // comparison.
            bool isKeyInitialised = false;
            bool checkMac = false;
            
            if (nEWHardwarekeyFound) // Checks if the new hardware key is connected to the system
            {
                // The singleton is fetched even when bUseHardwareKey is false, although its state
                // is only used inside the hardware branch.
                ArcsForGisLicense arcsForGisLicenseNew = ArcsForGisLicense.FetchSingleton(bUseHardwareKey);

                isKeyInitialised = arcsForGisLicenseNew.IsInitialised;

                if (bUseHardwareKey)
                {
                    ArcsForGis.Common.Cipher.Decryption cipherForEncryption = new ArcsForGis.Common.Cipher.Decryption();
                    // 414 bytes equals nine 40-byte fields (360) plus the 16-byte permit, the
                    // 2-byte type and the 36-byte data field. The destination offsets below are
                    // those running totals.
                    Byte[] licenceData = new Byte[414];
                    Byte[] licenceMac = new Byte[6];
                    Byte[] keyMac = new Byte[6];
                    Byte[] newMac = new Byte[6];
                    // Uses the raw buffers, not the trimmed properties, so any padding in the file
                    // is part of the input to Ahf.
                    MemCopy(_licensee, 40, licenceData, 0);
                    MemCopy(_vesselName, 40, licenceData, 40);
                    MemCopy(_address1, 40, licenceData, 80);
                    MemCopy(_address2, 40, licenceData, 120);
                    MemCopy(_address3, 40, licenceData, 160);
                    MemCopy(_address4, 40, licenceData, 200);
                    MemCopy(_address5, 40, licenceData, 240);
                    MemCopy(_address6, 40, licenceData, 280);
                    MemCopy(_hostSystemName, 40, licenceData, 320);
                    MemCopy(_userPermit, 16, licenceData, 360);
                    MemCopy(_licenceType, 2, licenceData, 376);
                    MemCopy(_data, 36, licenceData, 378);

                    cipherForEncryption.Ahf(licenceData, licenceMac, 414);

                    // With an uninitialised key the comparison is skipped and checkMac keeps its
                    // earlier value, which is false at this point.
                    if (isKeyInitialised)
                    {
                        Byte[] macSource = new Byte[10];
                        // macSource holds 4 bytes from GetUid at offsets 0 to 3, followed by 6
                        // bytes from GetMcdp at offsets 4 to 9.
                        Array.Copy(arcsForGisLicenseNew.GetUid(), macSource, 4);
                        Array.Copy(arcsForGisLicenseNew.GetMcdp(), 0, macSource, 4, 6);
                        cipherForEncryption.Ahf(macSource, keyMac, 10);
                        cipherForEncryption.Kda(_mac, newMac, keyMac);

                        // All six bytes must match for the licence to pass.
                        if (newMac[0] == licenceMac[0] && newMac[1] == licenceMac[1]
                            && newMac[2] == licenceMac[2] && newMac[3] == licenceMac[3]
                            && newMac[4] == licenceMac[4] && newMac[5] == licenceMac[5])
                        {
                            checkMac = true;
                        }
                        else
                        {
                            checkMac = false;
                        }
                    }
                }
                else
                {
                    // With hardware key use off, a found key passes without any file data being
                    // examined.
                    checkMac = true;
                }
            }
            //===========================================OLD KEY==================================================
           
            if (oLDHardwareKeyFound) // Checks if the old hardware key is connected to the system
            {
                // This block runs after the new-key block. Whenever it assigns checkMac, its
                // result replaces the new-key result. Only when hardware use is on and the old key
                // is not initialised does the new-key outcome survive.
                ArcsForGisLicense_old arcsForGisLicenseOld = ArcsForGisLicense_old.FetchSingleton(bUseHardwareKey);

                isKeyInitialised = arcsForGisLicenseOld.IsInitialised;

                if (bUseHardwareKey)
                {
                    ArcsForGis.Common.Cipher.Decryption cipherForEncryption = new ArcsForGis.Common.Cipher.Decryption();
                    Byte[] licenceData = new Byte[414];
                    Byte[] licenceMac = new Byte[6];
                    Byte[] keyMac = new Byte[6];
                    Byte[] newMac = new Byte[6];
                    MemCopy(_licensee, 40, licenceData, 0);
                    MemCopy(_vesselName, 40, licenceData, 40);
                    MemCopy(_address1, 40, licenceData, 80);
                    MemCopy(_address2, 40, licenceData, 120);
                    MemCopy(_address3, 40, licenceData, 160);
                    MemCopy(_address4, 40, licenceData, 200);
                    MemCopy(_address5, 40, licenceData, 240);
                    MemCopy(_address6, 40, licenceData, 280);
                    MemCopy(_hostSystemName, 40, licenceData, 320);
                    MemCopy(_userPermit, 16, licenceData, 360);
                    MemCopy(_licenceType, 2, licenceData, 376);
                    MemCopy(_data, 36, licenceData, 378);

                    cipherForEncryption.Ahf(licenceData, licenceMac, 414);

                    if (isKeyInitialised)
                    {
                        Byte[] macSource = new Byte[10];
                        Array.Copy(arcsForGisLicenseOld.GetUid(), macSource, 4);
                        Array.Copy(arcsForGisLicenseOld.GetMcdp(), 0, macSource, 4, 6);
                        cipherForEncryption.Ahf(macSource, keyMac, 10);
                        cipherForEncryption.Kda(_mac, newMac, keyMac);

                        if (newMac[0] == licenceMac[0] && newMac[1] == licenceMac[1]
                            && newMac[2] == licenceMac[2] && newMac[3] == licenceMac[3]
                            && newMac[4] == licenceMac[4] && newMac[5] == licenceMac[5])
                        {
                            checkMac = true;
                        }
                        else
                        {
                            checkMac = false;
                        }
                    }
                }
                else
                {
                    checkMac = true;
                }
            }


            // Returns false when neither key flag was set.
            return checkMac;
        }
    }
}
