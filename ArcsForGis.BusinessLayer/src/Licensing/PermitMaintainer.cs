/*
 * Keeps an in-memory map of chart permits keyed by chart number, and moves licence and permit
 * files between a source folder and the install folder under the registry ARCS path.
 * BuildListOfLicencedCharts reloads the map from the installed GB.LCN plus GB.NCP or GB.SCP and
 * sets the two licence flags. Those flags gate InstallPermit, backup and WritePermitFile.
 * InstallFromLocation copies a verified GB.LCN into place, reloads, then feeds each record of the
 * source permit file through InstallPermit and rewrites the installed permit file from the merged
 * map. Failures are recorded through MessageRecorder and returned as booleans.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common;
using ArcsForGis.Common.Cipher;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;

//------------------------------------------------------------------------
namespace ArcsForGis.BusinessLayer.Licensing
//------------------------------------------------------------------------
{
    public class PermitMaintainer
    //------------------------------------------------------------------------
    {
        //------------------------------------------------------------------------
        public static PermitMaintainer FetchSingleton()
        //------------------------------------------------------------------------
        {
            // Lazily creates the shared instance without locking. _regHelper is assigned only
            // here, so the install-location paths need an instance obtained through this method.
            if (_permitMaintainer == null)
            {
                _permitMaintainer = new PermitMaintainer();
                _permitMaintainer._regHelper = RegistryHelper.FetchSingleton();
            }
            return _permitMaintainer;
        }

        /// <summary>
        /// Becomes true when an installed permit file is read successfully, or when MergeXcpFile
        /// accepts at least one permit. ClearPermitList resets it.
        /// </summary>
        bool _hasLicense = false;
        bool _isNavigatorLicense = false;

        RegistryHelper _regHelper = null;
        /// <summary>
        /// One permit per chart number. A later accepted permit for the same chart replaces the
        /// stored one.
        /// </summary>
        Dictionary<String, PermitInfo> _permitMap = new Dictionary<String, PermitInfo>();

        //------------------------------------------------------------------------
        public PermitMaintainer()
        //------------------------------------------------------------------------
        {
        }

        //------------------------------------------------------------------------
        public Boolean BuildListOfLicencedCharts(Boolean bWarnOnlyOnNoLicenceFiles, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            // Cleared first, so any early failure leaves an empty map, both flags false and a
            // false return.
            ClearPermitList();
            LicenseFileInfo licenceFileInfo = LicenseFileInfo.Fetch(bWarnOnlyOnNoLicenceFiles);

            if (licenceFileInfo.IsRead)
            {
                // A MAC mismatch returns false here without recording any message of its own.
                if (licenceFileInfo.CheckMac(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    String arcsPath = RegistryHelper.FetchSingleton().GetArcsPath();
                    ArcsFileReader arcsFileReader = ArcsFileReader.FetchSingleton();

                    if (licenceFileInfo.UsesNavigatorPermits)
                    {
                        _isNavigatorLicense = true;
                        String navigatorLicence = BuildInstallLocationNavigatorPermitFilePath();
                        // A missing installed permit file leaves _hasLicense false while
                        // _isNavigatorLicense is already set. MergeXcpFile relies on that flag to
                        // pick the right permit kind when nothing has been installed yet.
                        if (CheckFileExists(navigatorLicence, false))
                        {
                            // The reader adds entries straight into _permitMap. Its return value
                            // becomes the licence flag.
                            _hasLicense = arcsFileReader.ReadNavigatorPermitFileData(navigatorLicence, _permitMap, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                        }
                    }
                    else if (licenceFileInfo.UsesSkipperPermits)
                    {
                        _isNavigatorLicense = false;
                        String skipperLicence = BuildInstallLocationSkipperPermitFilePath();
                        if (CheckFileExists(skipperLicence, false))
                        {
                            _hasLicense = arcsFileReader.ReadSkipperPermitFileData(skipperLicence, _permitMap, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                        }
                    }
                    else
                    {
                        MessageRecorder.RecordError("Unknown licence type!");
                    }
                }
            }
            return _hasLicense;
        }

        //------------------------------------------------------------------------
        public bool CanInstallFromLocation(String sourceLicenceFileFolder, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            // Every check that fails records its own message and clears bResult, but checking goes
            // on, so the caller sees all the problems at once.
            Boolean bResult = true;
            sourceLicenceFileFolder = BuildTerminatedFolderPath(sourceLicenceFileFolder);

            if (!Directory.Exists(sourceLicenceFileFolder))
            {
                bResult = false;
                MessageRecorder.RecordError(String.Format("{0} is not a valid path.", sourceLicenceFileFolder));
            }

            // Built even when the folder check above failed, so a bad folder also produces the
            // missing-file error below.
            String licenceFile = BuildLicenseFilePath(sourceLicenceFileFolder);

            if (!File.Exists(licenceFile))
            {
                bResult = false;
                MessageRecorder.RecordError(String.Format("Licence file {0} does not exist or cannot be found at specified location.", licenceFile));
            }
            else
            {
                // Fetch with a path records its own error when the read fails, so an unreadable
                // file yields two messages: that one and the one in the else branch below.
                LicenseFileInfo licenseFileInfo = LicenseFileInfo.Fetch(licenceFile);

                if (licenseFileInfo.IsRead)
                {
                    if (!licenseFileInfo.CheckMac(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                    {
                        bResult = false;
                        MessageRecorder.RecordError(String.Format("{0} is corrupt.", licenceFile));
                    }
                    else
                    {
                        String permitFile = sourceLicenceFileFolder;
                        // The expected permit file follows the licence type in the source folder,
                        // not the installed licence.
                        permitFile += licenseFileInfo.UsesNavigatorPermits ? "GB.NCP" : "GB.SCP";

                        if (!File.Exists(permitFile))
                        {
                            bResult = false;
                            MessageRecorder.RecordError(String.Format("Licence file {0} does not exist or cannot be found at specified location.", permitFile));
                        }
                    }
                }
                else
                {
                    bResult = false;
                    MessageRecorder.RecordError(String.Format("{0} is not a valid licence file.", licenceFile));
                }
            }
            return bResult;
        }

        //------------------------------------------------------------------------
        public Boolean DoesLicenseAlreadyExist()
        //------------------------------------------------------------------------
        {
            // Only the installed GB.LCN is checked; no permit file is looked at.
            String installLocationLicenceFile = BuildInstallLocationLicenseFilePath();
            return File.Exists(installLocationLicenceFile);
        }

        //------------------------------------------------------------------------
        public bool InstallFromLocation(String sourceLicenceFileFolder, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            Boolean bResult = false;

            sourceLicenceFileFolder = BuildTerminatedFolderPath(sourceLicenceFileFolder);

            if (CheckDirectoryExists(sourceLicenceFileFolder, true))
            {
                // The source folder is stored in the registry before the licence is validated, so
                // it is saved even when installation then fails.
                _regHelper.SetDirectoryProfileValue(ArcsForGisResource.PermitsRegValue, sourceLicenceFileFolder);

                // The merge runs only after the new GB.LCN is in place, because MergeXcpFile
                // reloads from the installed licence.
                if (ReplaceLcnFile(sourceLicenceFileFolder, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    bResult = MergeXcpFile(sourceLicenceFileFolder, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                }
            }
            return bResult;
        }

        //------------------------------------------------------------------------
        public bool InstallPermit(String permitString, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            // Needs a prior load or merge that set _hasLicense. With no licence, or a string of
            // the wrong length (42 for navigator, 35 for skipper), permitInfo stays null and false
            // is returned without a message.
            bool bResult = false;
            PermitInfo permitInfo = null;

            if (UsesNavigatorPermits())
            {
                // The assertion only fires in debug builds. The length test below keeps release
                // builds from parsing a wrong-length string.
                Debug.Assert(permitString.Length == 42);

                if (permitString.Length == 42)
                {
                    permitInfo = NavigatorPermitInfo.FetchAndRead(permitString);
                }
            }
            else if (UsesSkipperPermits())
            {
                Debug.Assert(permitString.Length == 35);

                if (permitString.Length == 35)
                {
                    permitInfo = SkipperPermitInfo.FetchAndRead(permitString);
                }
            }

            if (permitInfo != null)
            {
                // Logged before the validity check, so a rejected permit is still announced.
                StringBuilder sbInstalling = new StringBuilder();
                sbInstalling.Append("Installing permit for chart ");
                sbInstalling.Append(permitInfo.Chart);
                StatusLogger.FetchSingleton().AddMessage(sbInstalling.ToString());

                if (permitInfo.CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    bResult = true;

                    // When the chart already has a permit, the new one is stored only if
                    // ComparePermits finds it newer.
                    PermitInfo existingPermit = GetPermitForChart(permitInfo.Chart);

                    if (existingPermit != null)
                    {
                        bResult = ComparePermits(permitInfo, existingPermit);
                    }

                    if (bResult)
                    {
                        // The indexer adds a new chart or replaces the existing entry.
                        _permitMap[permitInfo.Chart] = permitInfo;
                        MessageRecorder.RecordInformation(String.Format("Chart {0} - permit installed successfully", permitInfo.Chart));
                    }
                }

                // The lookup happens after any update, so the expiry check applies to whatever
                // permit is now stored. That can be the retained older permit when the new one was
                // rejected.
                if (_isNavigatorLicense)
                {
                    PermitInfo permit = GetPermitForChart(permitInfo.Chart);
                    if (permit != null && permit.GetMonthsRemaining(null) < 0)
                    {
                        MessageRecorder.RecordError(String.Format("Chart {0} - License expired. Contact your ARCS agent for a license renewal.", permit.Chart));
                    }
                }
            }

            return bResult;
        }

        //------------------------------------------------------------------------
        public Boolean UsesNavigatorPermits()
        //------------------------------------------------------------------------
        {
            // Both of these queries return false until a load or merge has set _hasLicense.
            return _hasLicense && _isNavigatorLicense;
        }

        //------------------------------------------------------------------------
        public Boolean UsesSkipperPermits()
        //------------------------------------------------------------------------
        {
            return _hasLicense && !_isNavigatorLicense;
        }

        //------------------------------------------------------------------------
        public Boolean IsChartLicensed(String chartNumber)
        //------------------------------------------------------------------------
        {
            // Exact key match with the dictionary's default comparer, so chart numbers are
            // compared case-sensitively.
            return _permitMap.ContainsKey(chartNumber);
        }

        //------------------------------------------------------------------------
        public bool CanBackupToLocation(string folderPath)
        //------------------------------------------------------------------------
        {
            // Returns false and warns if any target file already exists. The folder itself is not
            // checked. Without a loaded licence it also records an error and returns false.
            Boolean bResult = true;

            if (File.Exists(BuildLicenseFilePath(folderPath)))
            {
                bResult = false;
                MessageRecorder.RecordWarning(String.Format("License file GB.LCN already exists in {0}", folderPath));
            }

            if (UsesNavigatorPermits())
            {
                if (File.Exists(BuildNavigatorPermitFilePath(folderPath)))
                {
                    bResult = false;
                    MessageRecorder.RecordWarning(String.Format("Permit file GB.NCP already exists in {0}", folderPath));
                }
            }
            else if (UsesSkipperPermits())
            {
                if (File.Exists(BuildSkipperPermitFilePath(folderPath)))
                {
                    bResult = false;
                    MessageRecorder.RecordWarning(String.Format("Permit file GB.SCP already exists in {0}", folderPath));
                }
            }
            else
            {
                bResult = false;
                MessageRecorder.RecordError("No permit has been installed yet!");
            }

            return bResult;
        }

        //------------------------------------------------------------------------
        public bool BackupPermit(string destinationFolderPath)
        //------------------------------------------------------------------------
        {
            Boolean bResult = true;

            // Normalised first, so later paths can be formed by plain concatenation.
            destinationFolderPath = BuildTerminatedFolderPath(destinationFolderPath);

            if (!Directory.Exists(destinationFolderPath))
            {
                try
                {
                    // A creation failure is caught and recorded, and every copy is skipped.
                    Directory.CreateDirectory(destinationFolderPath);
                }
                catch
                {
                    bResult = false;
                    MessageRecorder.RecordError(String.Format("Failed to create destination directory {0}.", destinationFolderPath));
                }
            }

            if (bResult)
            {
                String installLocationFile = BuildInstallLocationLicenseFilePath();
                String destinationFile = BuildLicenseFilePath(destinationFolderPath);
                try
                {
                    // The licence is copied, overwriting any existing file, before the permit kind
                    // is checked. With no licence loaded, GB.LCN can still be copied while the
                    // method returns false.
                    File.Copy(installLocationFile, destinationFile, true);
                    MessageRecorder.RecordInformation(String.Format("Licence file successfuly backed up to {0}.", destinationFile));
                }
                catch
                {
                    bResult = false;
                    MessageRecorder.RecordError(String.Format("Licence file could not be backed up to {0}.", destinationFile));
                }

                if (UsesNavigatorPermits())
                {
                    installLocationFile = BuildInstallLocationNavigatorPermitFilePath();
                    destinationFile = BuildNavigatorPermitFilePath(destinationFolderPath);
                }
                else if (UsesSkipperPermits())
                {
                    installLocationFile = BuildInstallLocationSkipperPermitFilePath();
                    destinationFile = BuildSkipperPermitFilePath(destinationFolderPath);
                }
                else
                {
                    bResult = false;
                    MessageRecorder.RecordError("No permit has been installed yet!");
                }

                // The permit copy is skipped when the licence copy failed or no permit kind is
                // known.
                if (bResult)
                {
                    try
                    {
                        File.Copy(installLocationFile, destinationFile, true);
                        MessageRecorder.RecordInformation(String.Format("Permit file successfuly backed up to {0}.", destinationFile));
                    }
                    catch
                    {
                        bResult = false;
                        MessageRecorder.RecordError(String.Format("Permit file could not be backed up to {0}.", destinationFile));
                    }
                }
            }

            return bResult;
        }

        //------------------------------------------------------------------------
        internal PermitInfo GetPermitForChart(String chartNumber)
        //------------------------------------------------------------------------
        {
            // Returns null for a chart without a permit.
            PermitInfo info = null;
            if (_permitMap.ContainsKey(chartNumber))
            {
                info = _permitMap[chartNumber];
            }
            return info;
        }

        //------------------------------------------------------------------------
        bool CheckFileExists(String fileName, bool errorOnNotExist)
        //------------------------------------------------------------------------
        {
            // Returns the existence test either way; errorOnNotExist only controls whether a
            // missing file is also recorded.
            Boolean bExists = File.Exists(fileName);

            if (!bExists && errorOnNotExist)
            {
                MessageRecorder.RecordError(String.Format("{0} does not exist!", fileName));
            }

            return bExists;
        }

        //------------------------------------------------------------------------
        bool CheckDirectoryExists(String dirName, bool errorOnNotExist)
        //------------------------------------------------------------------------
        {
            Boolean bExists = Directory.Exists(dirName);

            if (!bExists && errorOnNotExist)
            {
                MessageRecorder.RecordError(String.Format("{0} does not exist!", dirName));
            }

            return bExists;
        }

        //------------------------------------------------------------------------
        void ClearPermitList()
        //------------------------------------------------------------------------
        {
            // Resets the map and both flags together, so no stale permit kind outlives a reload.
            _permitMap.Clear();
            _hasLicense = false;
            _isNavigatorLicense = false;
        }

        //------------------------------------------------------------------------
        bool ReplaceLcnFile(String sourceLicenceFileFolder, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            Boolean bResult = false;

            String licenceFile = BuildLicenseFilePath(sourceLicenceFileFolder);
            String installLocationLicenceFile = BuildInstallLocationLicenseFilePath();

            // The source licence is read and MAC-checked before anything in the install folder
            // changes.
            LicenseFileInfo licenseFileInfo = LicenseFileInfo.Fetch(licenceFile);

            if (licenseFileInfo.IsRead)
            {
                if (!licenseFileInfo.CheckMac(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
                {
                    MessageRecorder.RecordError(String.Format("{0} is corrupt.", licenceFile));
                }
                else
                {
                    if (File.Exists(installLocationLicenceFile))
                    {
                        // Informational only; the copy below still overwrites.
                        MessageRecorder.RecordInformation("Current licence file will be overwritten!");
                    }

                    String installLocationLicenseFolder = BuildInstallLocationLicenseFolderPath();
                    if (!Directory.Exists(installLocationLicenseFolder))
                    {
                        // This call is outside any try block, so a failure here propagates to the
                        // caller instead of being recorded.
                        Directory.CreateDirectory(installLocationLicenseFolder);
                    }
                    bResult = true;
                }
            }
            else
            {
                MessageRecorder.RecordError(String.Format("{0} is not a valid licence file.", licenceFile));
            }

            if (bResult)
            {
                try
                {
                    // Overwrites any installed GB.LCN. A copy failure is recorded and turns the
                    // result false, which stops InstallFromLocation before the merge.
                    File.Copy(licenceFile, installLocationLicenceFile, true);
                    MessageRecorder.RecordInformation(String.Format("Licence file successfuly installed to {0}.", BuildInstallLocationLicenseFolderPath()));
                }
                catch
                {
                    bResult = false;
                    MessageRecorder.RecordError(String.Format("Licence file could not be installed to {0}.", BuildInstallLocationLicenseFolderPath()));
                }
            }

            return bResult;
        }

        //------------------------------------------------------------------------
        bool MergeXcpFile(String sourceLicenceFileFolder, Boolean bUseHardwareKey, Boolean nEWHardwarekeyFound, Boolean oLDHardwareKeyFound)
        //------------------------------------------------------------------------
        {
            Boolean bResult = false;
            // Reloads from the licence just installed. This sets _isNavigatorLicense and puts any
            // already installed permits into the map before merging. Its return value is not used.
            BuildListOfLicencedCharts(false, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
            String permitFile = String.Empty;
            int numCharsToRead = 0;
            String failureMessage = String.Empty;

            // When the installed licence is not navigator, including when the reload failed and
            // left the flag false, the skipper file and the 35-character width are used.
            if (_isNavigatorLicense)
            {
                numCharsToRead = 42;
                permitFile = BuildNavigatorPermitFilePath(sourceLicenceFileFolder);
                failureMessage = "{0} navigator permits are currently installed";
            }
            else
            {
                numCharsToRead = 35;
                permitFile = BuildSkipperPermitFilePath(sourceLicenceFileFolder);
                failureMessage = "{0} skipper permits are currently installed";
            }

            if (File.Exists(permitFile))
            {
                // _hasLicense is forced true so that the permit-kind checks inside InstallPermit
                // pass even when no installed permit file existed. It is restored below if nothing
                // is accepted.
                Boolean hasLicence = _hasLicense;
                _hasLicense = true;
                try
                {
                    using (FileStream fileStream = new FileStream(permitFile, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader reader = new StreamReader(fileStream))
                        {
                            // One buffer is reused for every record. 46 slots cover the widest
                            // 42-character record.
                            Char[] readBuffer = new Char[46];

                            // Records are fixed width with one separator character after each, so
                            // a navigator file advances 43 characters per record. The loop ends
                            // when Read returns 0 at end of stream.
                            while (reader.Read(readBuffer, 0, numCharsToRead) > 0)
                            {
                                // The |= keeps the result true once any permit is accepted. If
                                // three records are read and only the second is rejected, bResult
                                // is still true and the map is written.
                                bResult |= InstallPermit(readBuffer.ConvertToTrimmedString(0, numCharsToRead), bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                                reader.Read(); // the newline
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageRecorder.RecordError(e.Message);
                }

                // Any accepted permit rewrites the whole installed permit file from the map. When
                // none is accepted, the flag is restored and the unchanged count is reported.
                if (bResult)
                {
                    _hasLicense = true;
                    bResult = WritePermitFile();
                }
                else
                {
                    _hasLicense = hasLicence;
                    MessageRecorder.RecordInformation(String.Format(failureMessage, _permitMap.Count));
                }
            }
            else
            {
                MessageRecorder.RecordError(String.Format("Licence file {0} does not exist, cannot be found at specified location or user does not have sufficient permissions to open it.", permitFile));
            }
            return bResult;
        }

        //------------------------------------------------------------------------
        public bool WritePermitFile()
        //------------------------------------------------------------------------
        {
            // Rewrites the entire installed permit file from the map on each call. With no licence
            // loaded, it returns false without recording a message.
            Boolean bResult = true;

            String permitFile = String.Empty;
            String messageFormat = String.Empty;

            if (UsesNavigatorPermits())
            {
                permitFile = BuildInstallLocationNavigatorPermitFilePath();
                messageFormat = "{0} navigator permits are currently installed.";
            }
            else if (UsesSkipperPermits())
            {
                permitFile = BuildInstallLocationSkipperPermitFilePath();
                messageFormat = "{0} skipper permits are currently installed.";
            }
            else
            {
                bResult = false;
            }

            if (bResult)
            {
                try
                {
                    // This StreamWriter constructor creates or truncates the file, so the previous
                    // contents are replaced by the current map in dictionary enumeration order.
                    using (StreamWriter streamWriter = new StreamWriter(permitFile))
                    {
                        foreach (PermitInfo permitInfo in _permitMap.Values)
                        {
                            permitInfo.Write(streamWriter);
                        }
                    }
                }
                catch
                {
                    bResult = false;
                    MessageRecorder.RecordError(String.Format("Failed to write file {0}", permitFile));
                }

                if (bResult)
                {
                    MessageRecorder.RecordInformation(String.Format(messageFormat, _permitMap.Count));
                }
            }
            return bResult;
        }

        //------------------------------------------------------------------------
        private Boolean ComparePermits(PermitInfo newPermit, PermitInfo oldPermit)
        //------------------------------------------------------------------------
        {
            // Returns true only when the new permit is newer. If neither permit is newer than the
            // other, they are reported as identical with a warning, and the existing one is kept.
            Boolean bReturnVal = newPermit.IsPermitNewer(oldPermit);

            if (!bReturnVal)
            {
                if (oldPermit.IsPermitNewer(newPermit))
                {
                    MessageRecorder.RecordError(String.Format("Chart {0} - permit is older than the existing permit. The existing permit has been retained", newPermit.Chart));
                }
                else
                {
                    MessageRecorder.RecordWarning(String.Format("Chart {0} - identical permit already installed", newPermit.Chart));
                }
            }
            return bReturnVal;
        }

        //------------------------------------------------------------------------
        String BuildLicenseFilePath(String folderPath)
        //------------------------------------------------------------------------
        {
            StringBuilder licenceFilePath = new StringBuilder();
            licenceFilePath.Append(BuildTerminatedFolderPath(folderPath));
            licenceFilePath.Append("GB.LCN");
            return licenceFilePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildNavigatorPermitFilePath(String folderPath)
        //------------------------------------------------------------------------
        {
            StringBuilder navigatorLicensePath = new StringBuilder();
            navigatorLicensePath.Append(BuildTerminatedFolderPath(folderPath));
            navigatorLicensePath.Append("GB.NCP");
            return navigatorLicensePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildSkipperPermitFilePath(String folderPath)
        //------------------------------------------------------------------------
        {
            StringBuilder licenceFilePath = new StringBuilder();
            licenceFilePath.Append(BuildTerminatedFolderPath(folderPath));
            licenceFilePath.Append("GB.SCP");
            return licenceFilePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildTerminatedFolderPath(String folderPath)
        //------------------------------------------------------------------------
        { 
            // Trims surrounding spaces and adds a trailing backslash if there is none: "
            // C:\Permits " becomes "C:\Permits\".
            StringBuilder terminatedFolderPath = new StringBuilder();

            terminatedFolderPath.Append(folderPath.Trim());

            if (!folderPath.Trim().EndsWith("\\"))
            {
                terminatedFolderPath.Append("\\");
            }

            return terminatedFolderPath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildInstallLocationLicenseFilePath()
        //------------------------------------------------------------------------
        {
            StringBuilder installLocationLicenceFilePath = new StringBuilder();
            installLocationLicenceFilePath.Append(BuildInstallLocationLicenseFolderPath());
            installLocationLicenceFilePath.Append("GB.LCN");
            return installLocationLicenceFilePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildInstallLocationNavigatorPermitFilePath()
        //------------------------------------------------------------------------
        {
            StringBuilder installLocationLicencePath = new StringBuilder();
            installLocationLicencePath.Append(BuildInstallLocationLicenseFolderPath());
            installLocationLicencePath.Append("GB.NCP");
            return installLocationLicencePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildInstallLocationSkipperPermitFilePath()
        //------------------------------------------------------------------------
        {
            StringBuilder installLocationLicencePath = new StringBuilder();
            installLocationLicencePath.Append(BuildInstallLocationLicenseFolderPath());
            installLocationLicencePath.Append("GB.SCP");
            return installLocationLicencePath.ToString();
        }

        //------------------------------------------------------------------------
        String BuildInstallLocationLicenseFolderPath()
        //------------------------------------------------------------------------
        {
            StringBuilder installLocationLicencePath = new StringBuilder();
            // The registry path is used as stored, so "C:\ARCS\" gives "C:\ARCS\Licence\", the
            // same folder that LicenseFileInfo reads GB.LCN from.
            installLocationLicencePath.Append(_regHelper.GetArcsPath());
            installLocationLicencePath.Append("Licence\\");
            return installLocationLicencePath.ToString();
        }

        /// <summary>
        /// Holds the state shared by every caller of FetchSingleton.
        /// </summary>
        static PermitMaintainer _permitMaintainer = null;
    }
}
