using System;
using System.Text;
using Microsoft.Win32;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.BusinessLayer
{
    /// <summary>
    /// It provides a wrapper of ARCS for GIS settings in the registry.
    /// </summary>
    public class RegistryHelper
    {
        #region Singleton

        /// <summary>Singleton of Registry utility</summary>
        private static RegistryHelper _regHelper = null;

        /// <summary>
        /// Fetch the one and only registry utility class
        /// </summary>
        /// <returns>Registry utility class</returns>
        public static RegistryHelper FetchSingleton()
        {
            // RegistryHelper holds no state, so the separate instances the public constructor
            // allows behave the same as this one.
            if (_regHelper == null)
            {
                _regHelper = new RegistryHelper();
            }
            return _regHelper;
        }

        #endregion // Singleton

        #region Constructor

        /// <summary>
        /// Construct an RegistryHelper instance with no expensive tasks to initialise.
        /// </summary>
        public RegistryHelper()
        {
        }

        #endregion

        #region General Utility Functions - ARCS-related sections of registry

        /// <summary>
        /// Creates path to a sub key out of Software/company/product suite and the 
        /// sub key string. Used for all ARCS sub folder access methods
        /// </summary>
        /// <param name="subKey">The sub key below the product suite key</param>
        /// <returns>returns the full path as string</returns>
        private string GetArcsRegistryPath(string subKey)
        {
            // For example, "Logfile" becomes Software\<Company>\<ProductSuiteName>\Logfile, with
            // both names taken from the resources.
            StringBuilder fullPath = new StringBuilder();
            fullPath.Append("Software\\");
            fullPath.Append(ArcsForGisResource.Company);
            fullPath.Append("\\");
            fullPath.Append(ArcsForGisResource.ProductSuiteName);
            fullPath.Append("\\");
            fullPath.Append(subKey);
            return fullPath.ToString();
        }

        /// <summary>
        /// Function for reading bool values in the registry key
        /// </summary>
        /// <param name="baseKey">The base key that can also either be LocalMachine or CurrentUser</param>
        /// <param name="keyName">The name of the sub key to be opened</param>
        /// <param name="valueName">The name of the Value to be read</param>
        /// <returns>The Boolean value read, false by default</returns>
        private bool ReadBoolValue(RegistryKey baseKey, string keyName, string valueName)
        {
            return ReadBoolValue(baseKey, keyName, valueName, false);
        }

        /// <summary>
        /// Function for reading bool values in the registry key
        /// </summary>
        /// <param name="baseKey">The base key that can also either be LocalMachine or CurrentUser</param>
        /// <param name="keyName">The name of the sub key to be opened</param>
        /// <param name="valueName">The name of the Value to be read</param>
        /// <param name="defaultValue">The default value returned if the regist key doesn't exist or corrupt</param>
        /// <returns>The Boolean value read</returns>
        private bool ReadBoolValue(RegistryKey baseKey, string keyName, string valueName, bool defaultValue)
        {
            bool retVal = defaultValue;
            // OpenSubKey opens read-only and returns null when the key is missing; in that case
            // the default is returned.
            RegistryKey rk = baseKey.OpenSubKey(keyName);
            if (rk != null)
            {
                object objVal = rk.GetValue(valueName);
                if (objVal != null)
                {
                    // Only DWORD values are honoured. A value stored as a string such as "1" is
                    // ignored and the default is returned.
                    if (rk.GetValueKind(valueName) == RegistryValueKind.DWord)
                    {
                        // Any positive DWORD means true. Zero and negative values (DWORDs above
                        // 0x7FFFFFFF after the cast to int) mean false.
                        retVal = (int)objVal > 0;
                    }
                }
                rk.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Write the bool value to the registry
        /// </summary>
        /// <param name="baseKey">Registry Base Key</param>
        /// <param name="keyName">Name of the key to be updated or created</param>
        /// <param name="valueName">Name of the value to be written</param>
        /// <param name="newValue">value written in the valueName</param>
        /// <remark>
        /// This function overwrites the old value of the key or value field if it already exist
        /// </remark>
        public void WriteBoolValue(RegistryKey baseKey, string keyName, string valueName, bool newValue)
        {
            // CreateSubKey opens the key for writing, creating the whole path if needed, so a
            // first write works on a clean profile.
            RegistryKey rk = baseKey.CreateSubKey(keyName);
            if (rk != null)
            {
                // Stored as DWORD 1 or 0, the form ReadBoolValue accepts.
                rk.SetValue(valueName, newValue, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        /// <summary>
        /// Function for reading string values in the registry key
        /// </summary>
        /// <param name="baseKey">The base key that can also either be LocalMachine or CurrentUser</param>
        /// <param name="keyName">The name of the sub key to be opened</param>
        /// <param name="valueName">The name of the Value to be read</param>
        /// <param name="defaultValue">The default value returned if the regist key doesn't exist or corrupt</param>
        /// <returns>The String value read</returns>
        public string ReadStringValue(RegistryKey baseKey, string keyName, string valueName, string defaultValue)
        {
            string retVal = defaultValue;
            RegistryKey rk = baseKey.OpenSubKey(keyName);
            if (rk != null)
            {
                object objVal = rk.GetValue(valueName);
                if (objVal != null)
                {
                    // Other kinds, including expandable strings, are ignored and the default is
                    // returned.
                    if (rk.GetValueKind(valueName) == RegistryValueKind.String)
                    {
                        retVal = (string)objVal;
                    }
                }
                rk.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Write the string value to the registry
        /// </summary>
        /// <param name="baseKey">Registry Base Key</param>
        /// <param name="keyName">Name of the key to be updated or created</param>
        /// <param name="valueName">Name of the value to be written</param>
        /// <param name="newValue">value written in the valueName</param>
        /// <remark>
        /// This function overwrites the old value of the key or value field if it already exist
        /// </remark>
        public void WriteStringValue(RegistryKey baseKey, string keyName, string valueName, string newValue)
        {
            RegistryKey rk = baseKey.CreateSubKey(keyName);
            if (rk != null)
            {
                rk.SetValue(valueName, newValue, RegistryValueKind.String);
                rk.Close();
            }
        }

        /// <summary>
        /// Little helper function to allow the install program to
        /// set the directory so other apps say where the ARCSGMLoader is.
        /// </summary>
        /// <param name="name">Not used</param>
        /// <param name="value">The install directory of the ARCSGMLoader</param>
        public void SetARCSLoaderInstallDirectory(string name, string value)
        {
            // Opens only an existing key. If "Directories" is absent, nothing is written, unlike
            // SetDirectoryProfileValue, which creates the key.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(GetArcsRegistryPath("Directories"), true);
            if (key != null)
            {
                key.SetValue("ARCSGMLoader", value);
                key.Close();
            }
        }


        /// <summary>
        /// Write an ARCS directory value
        /// </summary>
        /// <param name="name">The name of the value to be written</param>
        /// <param name="value">The directory to be written</param>
        public void SetDirectoryProfileValue(string name, string value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(GetArcsRegistryPath("Directories"));
            if (key != null)
            {
                // Without an explicit kind, a string is stored as a plain registry string, which
                // ReadStringValue accepts.
                key.SetValue(name, value);
                key.Close();
            }
        }

        /// <summary>
        /// Read an ARCS headed value
        /// </summary>
        /// <param name="valueName">The name of the value to be read</param>
        /// <param name="defaultName">The default value returned if the value doesn't exist</param>
        /// <returns>The directory read, ending with a backslash if not empty</returns>
        public string GetDirectoryProfileValue(string valueName, string defaultName)
        {
            string output = ReadStringValue(Registry.CurrentUser, GetArcsRegistryPath("Directories"), valueName, defaultName);
            // An empty result stays empty. Otherwise a trailing separator is ensured, so
            // "C:\Charts" becomes "C:\Charts\" while "C:\Charts/" is left as it is.
            if (output.Length > 0)
            {
                if (!output.EndsWith("\\") && !output.EndsWith("/"))
                {
                    output += "\\";
                }
            }
            return output;
        }
        #endregion

        #region ARCS Settings from registry

        /// <summary>
        /// Read the value from the registry for the ARCS directory path.
        /// </summary>
        /// <returns>The ARCS directory path</returns>
        public string GetArcsPath()
        {
            return this.GetDirectoryProfileValue(ArcsForGisResource.ArcsRegValue, "");
        }

        /// <summary>
        /// Write the value to the registry for the ARCS directory path.
        /// </summary>
        /// <param name="path">The ARCS directory path</param>
        public void SetArcsPath(string path)
        {
            this.SetDirectoryProfileValue(ArcsForGisResource.ArcsRegValue, path);
        }

        /// <summary>
        /// Read the value from the registry for the Chart source directory path.
        /// </summary>
        /// <returns>The chart source directory path</returns>
        public string GetChartSourcePath()
        {
            // The default already ends in a backslash, so it passes through unchanged.
            return this.GetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, "D:\\");
        }

        /// <summary>
        /// Get the write update list file setting value
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        internal bool GetWriteUpdateList()
        {
            // This and the other chart switches return false when the value is missing. They are
            // read from the machine hive, except BlankNotes, which is per user.
            return this.ReadBoolValue(Registry.LocalMachine, GetArcsRegistryPath("Charts"), "WriteUpdateLst");
        }

        /// <summary>
        /// Get the write DoP list file setting value
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        internal bool GetWriteDoP()
        {
            return this.ReadBoolValue(Registry.LocalMachine, GetArcsRegistryPath("Charts"), "WriteDoP");
        }

        /// <summary>
        /// Get the no chart rotation setting vaule
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        internal bool GetNoChartRotation()
        {
            return this.ReadBoolValue(Registry.LocalMachine, GetArcsRegistryPath("Charts"), "NoRotation");
        }

        /// <summary>
        /// Get the blank notes setting value
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        internal bool GetBlankNotes()
        {
            return this.ReadBoolValue(Registry.CurrentUser, GetArcsRegistryPath("Charts"), "BlankNotes");
        }

        /// <summary>
        /// Write Uncut value for BuildGeoPdf Script
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        internal bool GetWriteUncut()
        {
            return this.ReadBoolValue(Registry.LocalMachine, GetArcsRegistryPath("Charts"), "WriteUncut");
        }
        #endregion

        #region Logging
        /// <summary>
        /// Get or set the delete log file on start setting, retrieving and writing respective value to the registry.
        /// </summary>
        /// <returns>If not set, returns false, else boolean value from registry</returns>
        public bool GetLoggingDeleteOnStart()
        {
            // The parameterless overloads default to false. The loggers instead pass true for
            // delete, errors and warnings, so the choice of overload changes the result on an
            // empty registry.
            return GetLoggingDeleteOnStart(false);
        }

        /// <summary>
        /// Gets log deletion settings
        /// </summary>
        /// <param name="defaultValue">default value for this setting</param>
        /// <returns>Boolean value</returns>
        public bool GetLoggingDeleteOnStart(bool defaultValue)
        {
            // All logging settings live under the current user's Logfile key, so each Windows user
            // has their own.
            return ReadBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "DeleteOnStart", defaultValue);
        }

        /// <summary>
        /// Sets the boolean value for delete logging settings
        /// </summary>
        /// <param name="newValue">New boolean value recorded in setting</param>
        public void SetLoggingDeleteOnStart(bool newValue)
        {
            WriteBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "DeleteOnStart", newValue);
        }

        /// <summary>
        /// Gets the setting value for logging errors to a log file
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingErrors()
        {
            return GetLoggingErrors(false);
        }

        /// <summary>
        /// Gets the setting value for logging errors to a log file
        /// </summary>
        /// <param name="defaultValue">Boolean default value for setting</param>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingErrors(bool defaultValue)
        {
            return ReadBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Errors", defaultValue);
        }

        /// <summary>
        /// Writes the boolean value to the logging errors setting
        /// </summary>
        /// <param name="newValue">New Boolean value to write</param>
        public void SetLoggingErrors(bool newValue)
        {
            WriteBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Errors", newValue);
        }

        /// <summary>
        /// Gets the setting value for logging information to a log file
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingInfo()
        {
            return GetLoggingInfo(false);
        }

        /// <summary>
        /// Gets the setting value for logging information to a log file
        /// </summary>
        /// <param name="defaultValue">Boolean default value for setting</param>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingInfo(bool defaultValue)
        {
            return ReadBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Info", defaultValue);
        }

        /// <summary>
        /// Writes the boolean value to the logging information setting
        /// </summary>
        /// <param name="newValue">New Boolean value to write</param>
        public void SetLoggingInfo(bool newValue)
        {
            WriteBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Info", newValue);
        }

        /// <summary>
        /// Gets the setting value for logging warnings to a log file
        /// </summary>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingWarnings()
        {
            return GetLoggingWarnings(false);
        }

        /// <summary>
        /// Gets the setting value for logging warnings to a log file
        /// </summary>
        /// <param name="defaultValue">Boolean default value for setting</param>
        /// <returns>Boolean value from setting</returns>
        public bool GetLoggingWarnings(bool defaultValue)
        {
            return ReadBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Warnings", defaultValue);
        }

        /// <summary>
        /// Writes the boolean value to the logging warnings setting
        /// </summary>
        /// <param name="newValue">New Boolean value to write</param>
        public void SetLoggingWarnings(bool newValue)
        {
            WriteBoolValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Warnings", newValue);
        }

        /// <summary>
        /// Gets the value of the logging directory from the registry
        /// </summary>
        /// <param name="defaultValue">default value specified</param>
        /// <returns>Returns string value of the logging directory</returns>
        public string GetLoggingPath(string defaultValue)
        {
            // This returns the full file path, not just a directory; callers append nothing to it.
            return ReadStringValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Path", defaultValue);
        }

        /// <summary>
        /// Sets the new value of the loging directory path
        /// </summary>
        /// <param name="newValue">New path of the log file</param>
        public void SetLoggingPath(string newValue)
        {
            WriteStringValue(Registry.CurrentUser, GetArcsRegistryPath(_logFileRegFolderName), "Path", newValue);
        }

        #endregion

        #region Registry Values
        private const string _logFileRegFolderName = "Logfile";
        #endregion
    }
}
