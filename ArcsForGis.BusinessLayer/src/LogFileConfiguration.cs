using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.BusinessLayer
{
    /// <summary>
    /// Get or set the collection of settings for management of the log file.
    /// </summary>
    /// <preconditions>
    /// Settings for log file are taken from Registry.
    /// </preconditions>
    public class LogFileConfiguration : INotifyPropertyChanged
    {
        #region Variables

        /// <summary>Wrapper for all registry settings.</summary>
        private RegistryHelper _regHelper = null;

        #region Logging

        /// <summary>Log file should be deleted on every start.</summary>
        private bool _isLogDeletedOnStart = false;
        /// <summary>Log errors to log file.</summary>
        private bool _isErrorsLogged = false;
        /// <summary>Log warnings to log file.</summary>
        private bool _isWarningsLogged = false;
        /// <summary> Log general messages to log file.</summary>
        private bool _isInformationLogged = false;
        /// <summary>Full path of log file</summary>
        private string _logFileName = string.Empty;

        #endregion // Logging

        #endregion // Variables

        #region Properties

        #region Logging

        /// <summary>
        /// Get or set setting for log file on whether delete a previous log file or not on every start.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public bool IsLogDeletedOnStart
        {
            get
            {
                return _isLogDeletedOnStart;
            }
            set
            {
                _isLogDeletedOnStart = value;
                NotifyPropertyChanged("IsLogDeletedOnStart");
            }
        }

        /// <summary>
        /// Get or set setting for log file on whether error log are valid or not.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public bool IsErrorsLogged
        {
            get
            {
                return _isErrorsLogged;
            }
            set
            {
                _isErrorsLogged = value;
                NotifyPropertyChanged("IsErrorsLogged");
            }
        }

        /// <summary>
        /// Get or set setting for log file on whether warning log are valid or not.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public bool IsWarningsLogged
        {
            get
            {
                return _isWarningsLogged;
            }
            set
            {
                _isWarningsLogged = value;
                NotifyPropertyChanged("IsWarningsLogged");
            }
        }

        /// <summary>
        /// Get or set setting for log file on whether general logging messages are valid or not.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public bool IsInformationLogged
        {
            get
            {
                return _isInformationLogged;
            }
            set
            {
                _isInformationLogged = value;
                NotifyPropertyChanged("IsInformationLogged");
            }
        }

        /// <summary>
        /// Get or set setting for log file name.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public string LogFileName
        {
            get
            {
                return _logFileName;
            }
            set
            {
                _logFileName = value;
                NotifyPropertyChanged("LogFileName");
            }
        }

        #endregion // Logging

        #endregion // Properties

        #region Public Functions

        /// <summary>
        /// Fetch instance of LogFileConfiguration that helps in reading the log file settings.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        public static LogFileConfiguration Fetch()
        {
            // Each call returns a new instance with fresh registry values. Edits stay in memory
            // until WriteLogSettings is called.
            return new LogFileConfiguration();
        }

        #endregion //Public Functions

        #region Constructor / Destructor / Initialise

        /// <summary>
        /// Intialise LogFile utility and determine log file settings like access from utility class and member
        /// functions.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        private LogFileConfiguration()
        {
            _regHelper = RegistryHelper.FetchSingleton();
            // Defaults must stay equal to those in CsvLogFile and LogFile, or an unset registry
            // would show different values here from what the loggers actually do.
            _isLogDeletedOnStart = _regHelper.GetLoggingDeleteOnStart(true);
            _isErrorsLogged = _regHelper.GetLoggingErrors(true);
            _isWarningsLogged = _regHelper.GetLoggingWarnings(true);
            _isInformationLogged = _regHelper.GetLoggingInfo(false);
            // When no path is set, this holds the default path, and WriteLogSettings then stores
            // it, so afterwards the registry is never empty.
            _logFileName = FetchLogFileName();
        }

        #endregion // Constructor / Destructor / Initialise

        #region Utility Functions

        /// <summary>
        /// Write the log file settings to the registry and refresh the settings
        /// of the CSV log file
        /// </summary>
        public void WriteLogSettings()
        {
            // The registry must be written before the refresh below, because RefreshSettings
            // re-reads the registry rather than taking these values.
            _regHelper.SetLoggingDeleteOnStart(IsLogDeletedOnStart);
            _regHelper.SetLoggingErrors(IsErrorsLogged);
            _regHelper.SetLoggingWarnings(IsWarningsLogged);
            _regHelper.SetLoggingInfo(IsInformationLogged);
            _regHelper.SetLoggingPath(LogFileName);
            // Only the CSV logger is refreshed. The LogFile singleton keeps the values it read
            // when it was created.
            CsvLogFile.FetchSingleton().RefreshSettings();
        }

        /// <summary>
        /// Fetch name of log file from registry or if none specified a default value.
        /// </summary>
        /// <remarks>
        /// Last code cleanup date - 23/07/2012
        /// </remarks>
        internal static string FetchLogFileName()
        {
            string logFileName = RegistryHelper.FetchSingleton().GetLoggingPath(string.Empty);
            // Empty means either not set or not a plain string value. The fallback is the entry
            // executable's folder plus the default log file name.
            if (logFileName.Length == 0)
            {
                FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
                StringBuilder path = new StringBuilder();
                path.Append(fi.DirectoryName);
                path.Append("\\");
                path.Append(ArcsForGisResource.DefaultLogFileName);
                logFileName = path.ToString();
            }
            return logFileName;
        }

        #endregion // Utility Functions

        #region Updated PropertyChanged Event

        /// <summary>
        /// PropertyChanged event for xaml data binding
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notification for Property changes to Window
        /// </summary>
        /// <param name="info">parameter for changes to certain property names</param>
        protected void NotifyPropertyChanged(String info)
        {
            // PropertyChanged is null while nothing is bound, so raising it without this check
            // would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
