using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System;
using System.IO;
using System.Text;

namespace ArcsForGis.BusinessLayer
{
    /// <summary>
    /// Create a log file with messages that are written into the log file accoring to log file settings.
    /// </summary>
    /// <remarks>
    /// Settings for log file are taken from registry.
    /// </remarks>
    public class CsvLogFile : ILogger
    {

        #region Variables

        /// <summary>Singleton of log file utility</summary>
        private static CsvLogFile _logFile = null;

        /// <summary>Wrapper for all registry settings.</summary>
        private RegistryHelper _regHelper = null;

        /// <summary>Lock object to prevent stream write error or already open files.</summary>
        private Object _lock = new Object();

        #endregion //Variables

        #region Properties
        /// <summary>
        /// Get setting for log file on whether delete a previous log file or not on start.
        /// </summary>
        public bool IsLogDeletedOnStart { get; private set; }

        /// <summary>
        /// Get setting for log file on whether error log are valid or not.
        /// </summary>
        public bool IsErrorsLogged { get; private set; }

        /// <summary>
        /// Get setting for log file on whether warning log are valid or not.
        /// </summary>
        public bool IsWarningsLogged { get; private set; }

        /// <summary>
        /// Get setting for log file on whether general logging messages are valid or not.
        /// </summary>
        public bool IsInformationLogged { get; private set; }

        /// <summary>
        /// Get setting for log file name.
        /// </summary>
        public string LogFileName { get; private set; }

        #endregion //Properties

        #region Public Functions

        /// <summary>
        /// Returns the one and only one log file in application. 
        /// </summary>
        /// <returns>Created log file utility with above settings</returns>
        public static CsvLogFile FetchSingleton()
        {
            // The first call builds the logger. Building it reads the registry settings, may
            // delete the old file and writes the start line, so that all happens at first use.
            if (_logFile == null)
            {
                _logFile = new CsvLogFile();
            }
            return _logFile;
        }

        #endregion //Public Functions

        #region Constructor / Destructor / Initialise

        /// <summary>
        /// Intialise CsvLogFile utility and determine log file settings like access from utility class and member
        /// functions.
        /// </summary>
        private CsvLogFile()
        {
            _regHelper = RegistryHelper.FetchSingleton();
            Initialise();
        }

        #endregion // Constructor / Destructor / Initialise

        #region Utility Functions

        /// <summary>
        /// Refreshes the settings of CSV log file
        /// </summary>
        internal void RefreshSettings()
        {
            // Shared with LogMessage, so settings never change while a line is being written.
            lock (_lock)
            {
                IsLogDeletedOnStart = _regHelper.GetLoggingDeleteOnStart(true);
                IsErrorsLogged = _regHelper.GetLoggingErrors(true);
                IsWarningsLogged = _regHelper.GetLoggingWarnings(true);
                IsInformationLogged = _regHelper.GetLoggingInfo(false);
                LogFileName = LogFileConfiguration.FetchLogFileName();
            }
        }

        /// <summary>
        /// A method that initialise files according to property settings and determine whether or not log file deleted
        /// on every start of application and current log file in directory with message about starting.
        /// </summary>
        private void Initialise()
        {
            // Must run first: the delete below needs LogFileName and IsLogDeletedOnStart from the
            // registry.
            RefreshSettings();
            
            // -- delete old csv file if required
            if (IsLogDeletedOnStart)
            {
                // File.Delete does not throw when the file does not exist, so the first run needs
                // no existence check.
                File.Delete(LogFileName);
            }
            // -- start of message
            StringBuilder initMessage = new StringBuilder();
            initMessage.Append(ArcsForGisResource.MaintenanceAppTitle);
            initMessage.Append(" Started!");
            // This is an Information message, and information logging defaults to off, so the
            // start line only appears when "Info" is set in the registry.
            LogMessage(TimeStampedMessage.Create(initMessage.ToString(), MessageType.Information));
        }

        /// <summary>
        /// Write log message in log file according to its message type.
        /// </summary>
        /// <param name="message">Mesasge of log passed to member function.</param>
        public void LogMessage(IMessage message)
        {
            lock (_lock)
            {
                bool logged = false;
                // Only Error, Warning and Information can be written; any other message type is
                // silently dropped.
                if (message.MessageType == MessageType.Error && IsErrorsLogged)
                {
                    logged = true;
                }
                else if (message.MessageType == MessageType.Warning && IsWarningsLogged)
                {
                    logged = true;
                }
                else if (message.MessageType == MessageType.Information && IsInformationLogged)
                {
                    logged = true;
                }
                if (logged)
                {
                    // One CSV row of three quoted fields: time, type and text. The '/' in the
                    // format is replaced by the current culture's date separator, and MMM is the
                    // culture's abbreviated month name.
                    string message2write = string.Format("\"{0}\",\"{1}\",\"{2}\"{3}",
                        message.TimeStamp.ToString("dd/MMM/yyyy HH:mm:ss"),
                        message.MessageType,
                        message.GetFormattedMessage(),
                        Environment.NewLine);
                        
                    // AppendAllText creates the file if missing and opens and closes it on every
                    // message.
                    File.AppendAllText(LogFileName, message2write);
                }
            }
        }

        #endregion // Utility Functions
    }
}
