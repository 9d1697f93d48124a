/*
 * Checks a source folder for a CDV identifier file and for pointer and catalog files in its info
 * subfolder. It compares the CD's CDV data with any copy already installed under the ARCS path
 * from the registry helper, and copies the three files there when installing.
 * CanInstallCatalogFiles must run first. It fills the source and destination paths and both
 * CdvInfo fields, and it sets the flag that InstallCatalogFiles checks. InstallCatalogFiles then
 * gates on the hardware-key flags, decides whether the CD number changed, copies through CopyData
 * and asks CxData to rebuild its chart list. Most problems are recorded through MessageRecorder
 * and reported as false rather than thrown.
 */
using System;
using System.IO;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System.Windows;

namespace ArcsForGis.BusinessLayer.Chart
{


    /// <summary>
    /// This class is used to check and install the catalog files. It also monitors the XC number of
    /// the charts on the CD as well as on the hard disk so that when a new series of charts is installed
    /// the catalog files will be updated.
    /// </summary>
    public class CatalogFileInstaller
    {


        /// <summary>
        /// The constructor is private, so this is the way to get an instance. Each call returns a
        /// new object, but every instance holds the same RegistryHelper and ArcsFileReader
        /// singletons.
        /// </summary>
        public static CatalogFileInstaller Fetch()
        {
            CatalogFileInstaller o = new CatalogFileInstaller();

            o._regHelper = RegistryHelper.FetchSingleton();
            o._arcsFileReader = ArcsFileReader.FetchSingleton();
            return o;
        }


        #region Fields

        private RegistryHelper _regHelper = null;
        private ArcsFileReader _arcsFileReader = null;
        /// <summary>
        /// The destination paths are set by DoesCatalogFileExistOnHardDisk, which
        /// CanInstallCatalogFiles reaches through CheckCatalogInstallStatus only after the CD's CDV
        /// file reads successfully.
        /// </summary>
        private string _cdvFileDestPath = string.Empty;
        private string _ptrFileDestPath = string.Empty;
        private string _catFileDestPath = string.Empty;
        /// <summary>
        /// The source paths are set by CanInstallCatalogFiles and later read by CopyData, so the
        /// two calls must use the same instance.
        /// </summary>
        private string _cdvFileSourcePath = string.Empty;
        private string _ptrFileSourcePath = string.Empty;
        private string _catFileSourcePath = string.Empty;
        // CD data and Hard Drive Data
        private CdvInfo _cdCdvInfo = null;
        /// <summary>
        /// Holds the installed catalog's CDV data. It stays null when no pointer and catalog files
        /// exist on disk, and InstallCatalogFiles treats null as a new update.
        /// </summary>
        private CdvInfo _hardDiskCdvInfo = null;
        /// <summary>
        /// Set only by CanInstallCatalogFiles. InstallCatalogFiles throws unless the last check set
        /// it to true.
        /// </summary>
        private bool _canInstallCatalogFiles = false;

        #endregion

        #region ctor

        private CatalogFileInstaller()
        {

        }

        #endregion

        #region Public methods

        /// <summary>
        /// Checks if the current CD to be installed has a valid CDV file and whether
        /// the catalog files are already installed on hard disk.
        /// </summary>
        public bool CanInstallCatalogFiles(string sourceFolder, out bool isChartCd, out CatalogInstallationStatusType catalogInstallationStatus)
        {
            // The flag and both out values are reset first, so a missing folder or file leaves
            // them at false and Unknown.
            _canInstallCatalogFiles = false;
            isChartCd = false;
            catalogInstallationStatus = CatalogInstallationStatusType.Unknown;
            // The folder is given a terminating separator so that the file names below can be
            // appended by plain concatenation.
            sourceFolder = sourceFolder.BuildTerminatedFolderPath();

            if (Directory.Exists(sourceFolder))
            {
                _cdvFileSourcePath = sourceFolder + (ArcsForGisResource.CdvFile);

                // Read CDV file
                bool isValidCdvFile = false;
                if (File.Exists(_cdvFileSourcePath))
                {
                    // ReadCdvFileData fills _cdCdvInfo by reference. The installation status,
                    // which also reads the hard-disk copy, is computed only when that read
                    // succeeds.
                    if (_arcsFileReader.ReadCdvFileData(_cdvFileSourcePath, ref _cdCdvInfo))
                    {
                        isValidCdvFile = true;
                        catalogInstallationStatus = CheckCatalogInstallStatus();

                        // Only an HCRF_A format counts as a chart CD. An HCRF_B CD passes this
                        // check but leaves isChartCd false.
                        if (_cdCdvInfo.Format == FormatType.HCRF_A)
                        {
                            isChartCd = true;
                        }
                    }
                    else
                    {
                        MessageRecorder.RecordError("Invalid CDV file.");
                    }
                }
                else
                {
                    MessageRecorder.RecordError("CDV file can not be found.");
                }

                // The pointer and catalog checks run even after a CDV failure, so every missing
                // file gets its own recorded error.
                _ptrFileSourcePath = sourceFolder + ArcsForGisResource.InfoFileDirectory + (ArcsForGisResource.PtrFile);
                bool isValidPtrFile = File.Exists(_ptrFileSourcePath);
                if (!isValidPtrFile)
                {
                    MessageRecorder.RecordError("Pointer file can not be found.");
                }

                _catFileSourcePath = sourceFolder + ArcsForGisResource.InfoFileDirectory + (ArcsForGisResource.CatFile);
                bool isValidCatFile = File.Exists(_catFileSourcePath);
                if (!isValidCatFile)
                {
                    MessageRecorder.RecordError("Catalog file can not be found.");
                }

                // All three files must be present and the CDV file must parse; one failure keeps
                // installation disabled.
                _canInstallCatalogFiles = (isValidCdvFile && isValidPtrFile && isValidCatFile);
            }
            else
            {
                MessageRecorder.RecordError(string.Format("The install catalog path {0} does not exist or cannot be accessed.", sourceFolder));
            }
            return _canInstallCatalogFiles;
        }

        /// <summary>
        /// Installs the chart catalog files on the hard disk.</summary>
        /// <param name="forceInstall">True if the install is forced by the user.</param>
        /// <param name="isNewUpdate">True if this is a new update of charts.</param>
        /// <returns>True if the installation is successful.</returns>
        public bool InstallCatalogFiles(bool forceInstall, out bool isNewUpdate,bool UseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            bool retVal = true;
            isNewUpdate = false;

            if (!_canInstallCatalogFiles)
            {
                // Raised when the last CanInstallCatalogFiles call returned false or was never
                // made, because the paths and CdvInfo fields would not be set.
                throw new InvalidOperationException("Need to call CanInstallCatalogFiles first.");
            }

          
            
            // Installation needs UseHardwareKey plus one found-key flag. The new-key flag is
            // checked before the old-key flag, so the new-key branch wins when both are true.
            if (UseHardwareKey && nEWHardwarekeyFound)
            {
                // The application-wide property must hold a boxed bool; its value must also be
                // true, not just the parameter.
                bool result = (bool)Application.Current.Properties["nEWHardwarekeyFound"];
                if (result == true)
                {


                    // The CD numbers are compared case-insensitively. For example, "ab1" on disk
                    // and "AB1" on the CD compare equal, so isNewUpdate is false and the files are
                    // copied only when forceInstall is true.
                    isNewUpdate = (_hardDiskCdvInfo == null) || (string.Compare(_hardDiskCdvInfo.CdNumber, _cdCdvInfo.CdNumber, true) != 0);

                    if (forceInstall | isNewUpdate)
                    {
                        // retVal stays true when no copy is attempted, so an unforced install of
                        // the same CD returns true without touching any files.
                        retVal = CopyData();
                    }

                    // The chart list is rebuilt only when a copy was attempted and every step of
                    // it succeeded. A rebuild failure is recorded but does not change the returned
                    // value.
                    if (retVal & (forceInstall | isNewUpdate))
                    {
                        CxData cxData = CxData.FetchSingleton();
                        // CxData is reset before the list of raster charts is rebuilt from the
                        // freshly copied files.
                        cxData.ResetCatUpToDate();

                        if (!cxData.BuildListOfRasterChartsInTheSeries())
                        {
                            MessageRecorder.RecordError("Unable to build the catalog file data.");
                        }

                    }
                }
                else 
                { 
                    return false;
                }
            }
            else if (UseHardwareKey && oLDHardwareKeyFound)
            {
                // This branch repeats the new-key logic but relies on the old-key flag and its
                // matching application property.
                bool result = (bool)Application.Current.Properties["oLDHardwareKeyFound"];
                if (result == true)
                {


                    isNewUpdate = (_hardDiskCdvInfo == null) || (string.Compare(_hardDiskCdvInfo.CdNumber, _cdCdvInfo.CdNumber, true) != 0);

                    if (forceInstall | isNewUpdate)
                    {
                        retVal = CopyData();
                    }

                    if (retVal & (forceInstall | isNewUpdate))
                    {
                        CxData cxData = CxData.FetchSingleton();
                        cxData.ResetCatUpToDate();

                        if (!cxData.BuildListOfRasterChartsInTheSeries())
                        {
                            MessageRecorder.RecordError("Unable to build the catalog file data.");
                        }

                    }
                }
                else
                {
                    // When the old-key property is false, a custom message form is created, shown,
                    // closed and disposed before the method returns false.
                    ArcsForGis.BusinessLayer.CustomMessageBox.Form1 f = new ArcsForGis.BusinessLayer.CustomMessageBox.Form1();
                    f.Show();
                    f.Close();
                    f.Dispose();
                    return false;
                }
            }
            else
            {
                // Without hardware-key use, nothing is copied, and the method returns false with
                // isNewUpdate still false.
                return false;
            }

           
            // Reaching here, the result is false only when CopyData reported a failure.
            return retVal;
        }

        /// <summary>
        /// Used to indicate whether the current CD is a complete catalog HCRF-B.
        /// </summary>
        public bool IsUpdateCdFound()
        {
            // Returns false when no CDV file has been read yet.
            bool retVal = false;

            if (_cdCdvInfo != null)
            {
                retVal = (_cdCdvInfo.Format == FormatType.HCRF_B);
            }

            return retVal;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Checks the CD to be installed with the catalog files already installed on the machine.
        /// This will determine the update code.
        /// </summary>
        /// <returns>Catalog installation status.</returns>
        private CatalogInstallationStatusType CheckCatalogInstallStatus()
        {
            // Ok is the default for any case not matched below, including no installed catalog,
            // the same HCRF_A CD number with an equal or later date, and matching HCRF_B dates.
            CatalogInstallationStatusType retVal = CatalogInstallationStatusType.Ok;

            // Called for its side effects: it sets the destination paths and may load
            // _hardDiskCdvInfo. Its return value is not used here.
            DoesCatalogFileExistOnHardDisk();

            if (_cdCdvInfo == null)
            {
                // CanInstallCatalogFiles calls this method only after a successful CDV read, so
                // _cdCdvInfo is expected to be set.
                throw new ArgumentNullException();
            }

            if (_cdCdvInfo != null && _hardDiskCdvInfo != null)
            {
                if ((_cdCdvInfo.Format == FormatType.HCRF_A) && (_hardDiskCdvInfo.Format == FormatType.HCRF_A))
                {
                    // When both sides are HCRF_A with the same CD number, only an older CD date is
                    // flagged. A different CD number is flagged whatever the dates are.
                    if (string.Compare(_cdCdvInfo.CdNumber, _hardDiskCdvInfo.CdNumber, true) == 0)
                    {
                        if (_cdCdvInfo.PublicationDate < _hardDiskCdvInfo.PublicationDate)
                        {
                            retVal = CatalogInstallationStatusType.InstallingOlderChartCatalog;
                        }
                    }
                    else
                    {
                        retVal = CatalogInstallationStatusType.InstallingDifferentChartCatalog;
                    }
                }
                else if ((_cdCdvInfo.Format == FormatType.HCRF_B) && (_hardDiskCdvInfo.Format == FormatType.HCRF_B))
                {
                    if (_cdCdvInfo.PublicationDate < _hardDiskCdvInfo.PublicationDate)
                    {
                        retVal = CatalogInstallationStatusType.InstallingOlderFullCatalog;
                    }
                }
                else if ((_cdCdvInfo.Format == FormatType.HCRF_A) && (_hardDiskCdvInfo.Format == FormatType.HCRF_B))
                {
                    // Here an HCRF_A CD is going over an HCRF_B install, and all three date
                    // outcomes are distinguished. For example, a CD dated after the installed
                    // catalog gives InstallingNewerChartCatalogOverOlderFullCatalog, while equal
                    // dates give the same-date status.
                    if (_cdCdvInfo.PublicationDate > _hardDiskCdvInfo.PublicationDate)
                    {
                        retVal = CatalogInstallationStatusType.InstallingNewerChartCatalogOverOlderFullCatalog;
                    }
                    else if (_cdCdvInfo.PublicationDate < _hardDiskCdvInfo.PublicationDate)
                    {
                        retVal = CatalogInstallationStatusType.InstallingOlderChartCatalogOverNewerFullCatalog;
                    }
                    else
                    {
                        retVal = CatalogInstallationStatusType.InstallingChartCatalogOverFullCatalogWithSameDate;
                    }
                }
                else if ((_cdCdvInfo.Format == FormatType.HCRF_B) && (_hardDiskCdvInfo.Format == FormatType.HCRF_A))
                {
                    // An HCRF_B CD over an HCRF_A install is flagged only when the CD is older. A
                    // newer or equal date stays Ok.
                    if (_cdCdvInfo.PublicationDate < _hardDiskCdvInfo.PublicationDate)
                    {
                        retVal = CatalogInstallationStatusType.InstallingOlderFullCatalogOverNewerChartCatalog;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks whether the catalog file exits on hard disk and gets its info.
        /// </summary>
        /// <returns>True if catalog files already exists on hard disk.</returns>
        private bool DoesCatalogFileExistOnHardDisk()
        {
            bool retVal = false;

            // Check if the chart catalog files exists
            string catalogFolder = _regHelper.GetArcsPath() + ArcsForGisResource.InfoFileDirectory;
            _cdvFileDestPath = catalogFolder + (ArcsForGisResource.CdvFile);
            _ptrFileDestPath = catalogFolder + (ArcsForGisResource.PtrFile);
            _catFileDestPath = catalogFolder + (ArcsForGisResource.CatFile);

            // Create catalog directory if it does not exist
            if (!Directory.Exists(catalogFolder))
            {
                // A failure to create the directory is only recorded. The later copies to this
                // folder would then fail and report it themselves.
                try
                {
                    Directory.CreateDirectory(catalogFolder);
                }
                catch
                {
                    MessageRecorder.RecordError(string.Format("Unable to create directory {0}", catalogFolder));
                }
            }

            // Check if required file exists
            if (File.Exists(_ptrFileDestPath) && File.Exists(_catFileDestPath))
            {
                _arcsFileReader.ReadCdvFileData(_cdvFileDestPath, ref _hardDiskCdvInfo);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Copies the CDV, Pointer and Catalog files from the source to the ARCS folder.
        /// </summary>
        internal bool CopyData()
        {
            // Each copy and attribute step runs in its own try block, so one failure does not stop
            // the later steps. Any recorded failure except the first attribute step makes the
            // result false.
            bool retVal = true;

            try
            {
                // The copy overwrites an existing destination file, which allows reinstalling over
                // a current catalog.
                File.Copy(_cdvFileSourcePath, _cdvFileDestPath, true);
                MessageRecorder.RecordInformation(string.Format("CD identifier file successfuly installed to {0}", _cdvFileDestPath));
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("CD identifier file could not be installed to {0}", _cdvFileDestPath));
                retVal = false;
            }

            try
            {
                File.Copy(_ptrFileSourcePath, _ptrFileDestPath, true);
                MessageRecorder.RecordInformation(string.Format("Pointer file successfuly installed to {0}", _ptrFileDestPath));
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Pointer file could not be installed to {0}", _ptrFileDestPath));
                retVal = false;
            }

            try
            {
                File.Copy(_catFileSourcePath, _catFileDestPath, true);
                MessageRecorder.RecordInformation(string.Format("Catalog file successfuly installed to {0}", _catFileDestPath));
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Catalog file could not be installed to {0}", _catFileDestPath));
                retVal = false;
            }

            try
            {
                // Only the ReadOnly bit is cleared and the other attributes are kept. A failure in
                // this first attribute step is recorded but leaves retVal unchanged.
                File.SetAttributes(_cdvFileDestPath, File.GetAttributes(_cdvFileDestPath) & ~FileAttributes.ReadOnly);
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Could not set {0} to be writable.", _cdvFileDestPath));
            }

            try
            {
                File.SetAttributes(_cdvFileDestPath, File.GetAttributes(_cdvFileDestPath) & ~FileAttributes.ReadOnly);
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Could not set {0} to be writable.", _cdvFileDestPath));
                retVal = false;
            }

            try
            {
                // The pointer file is made writable the same way, and a failure here does make the
                // result false.
                File.SetAttributes(_ptrFileDestPath, File.GetAttributes(_ptrFileDestPath) & ~FileAttributes.ReadOnly);
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Could not set {0} to be writable.", _ptrFileDestPath));
                retVal = false;
            }

            try
            {
                File.SetAttributes(_catFileDestPath, File.GetAttributes(_catFileDestPath) & ~FileAttributes.ReadOnly);
            }
            catch
            {
                MessageRecorder.RecordError(string.Format("Could not set {0} to be writable.", _catFileDestPath));
                retVal = false;
            }



            return retVal;
        }
        #endregion
    }
}
