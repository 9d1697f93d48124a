using System;
using System.IO;
using System.Reflection;
using System.Text;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.BusinessLayer
{
    /// <summary>
    /// Create a log file with messages that are written into the log file accoring to log file settings.
    /// </summary>
    /// <remarks>
    /// Settings for log file are taken from registry.
    /// </remarks>
    public class LogFile
    {
        #region Variables

        /// <summary>Singleton of log file utility</summary>
        private static LogFile _logFile = null;
        /// <summary>Wrapper for all registry settings.</summary>
        private RegistryHelper _regHelper = null;
        /// <summary>Full path of log file for reading/writing logging messages from utility.</summary>
        private string _logFileName = null;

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
        public string LogFileName
        {
            get
            {
                // Resolved on first use rather than in the constructor, because Initialise needs
                // the name only once it decides to delete or write.
                if (_logFileName == null)
                {
                    FetchLogFileName();
                }
                return _logFileName;
            }
            private set
            {
                _logFileName = value;
            }
        }

        #endregion //Properties

        #region Public Functions

        /// <summary>
        /// Returns the one and only one log file in application. 
        /// </summary>
        /// <returns>Created log file utility with above settings</returns>
        public static LogFile FetchSingleton()
        {
            // The first call builds the logger, which reads the registry and writes the start
            // line, so that happens at first use.
            if (_logFile == null)
            {
                _logFile = new LogFile();
            }
            return _logFile;
        }

        /// <summary>
        /// Write log message about error according to log file settings.
        /// </summary>
        /// <param name="message">Formatted message to be logged.</param>
        public static void LogError(string message)
        {
            LogFile lf = LogFile.FetchSingleton();
            lf.LogMessage(message, MessageType.Error);
        }

        /// <summary>
        /// Write log message about warning according to log file settings.
        /// </summary>
        /// <param name="message">Formatted message to be logged.</param>
        public static void LogWarning(string message)
        {
            LogFile lf = LogFile.FetchSingleton();
            lf.LogMessage(message, MessageType.Warning);
        }

        /// <summary>
        /// Write log message about general information according to log file settings.
        /// </summary>
        /// <param name="message">Formatted message to be logged.</param>
        public static void LogInformation(string message)
        {
            LogFile lf = LogFile.FetchSingleton();
            lf.LogMessage(message, MessageType.Information);
        }

        #endregion //Public Functions

        #region Constructor / Destructor / Initialise

        /// <summary>
        /// Intialise LogFile utility and determine log file settings like access from utility class and member
        /// functions.
        /// </summary>
        private LogFile()
        {
            _regHelper = RegistryHelper.FetchSingleton();
            Initialise();
        }

        #endregion // Constructor / Destructor / Initialise

        #region Utility Functions

        /// <summary>
        /// A method that initialise files according to property settings and determine whether or not log file deleted
        /// on every start of application and current log file in directory with message about starting.
        /// </summary>
        private void Initialise()
        {
            // Defaults match CsvLogFile and LogFileConfiguration, so an empty registry gives the
            // same behaviour in all three: errors and warnings on, information off, delete on
            // start.
            IsLogDeletedOnStart = _regHelper.GetLoggingDeleteOnStart(true);
            IsErrorsLogged = _regHelper.GetLoggingErrors(true);
            IsWarningsLogged = _regHelper.GetLoggingWarnings(true);
            IsInformationLogged = _regHelper.GetLoggingInfo(false);
            if (IsLogDeletedOnStart)
            {
                // Settings are read before this point, so deletion follows the registry value.
                // Deleting a missing file does not throw.
                DeleteLogFile();
            }
            // -- start of message
            StringBuilder initMessage = new StringBuilder();
            initMessage.Append(GetFormattedDateTime());
            initMessage.Append(" - ");
            initMessage.Append(ArcsForGisResource.MaintenanceAppTitle);
            initMessage.Append(" Started!");
            // Written directly, not through LogMessage, so the start line always appears whatever
            // the level switches say.
            WriteMessage(initMessage);
        }

        /// <summary>
        /// Write log message in log file according to its message type.
        /// </summary>
        /// <param name="message">Mesasge of log passed to member function.</param>
        /// <param name="messageType">Type of message determined by user.</param>
        public void LogMessage(string message, MessageType messageType)
        {
            bool logged = false;
            StringBuilder message2write = new StringBuilder();
            message2write.Append(GetFormattedDateTime());
            message2write.Append(" ");
            // Any type not enabled here, or any type other than these three, leaves logged false
            // and nothing is written.
            if (messageType == MessageType.Error && IsErrorsLogged)
            {
                logged = true;
                message2write.Append("Error: ");
            }
            else if (messageType == MessageType.Warning && IsWarningsLogged)
            {
                logged = true;
                message2write.Append("Warning: ");
            }
            else if (messageType == MessageType.Information && IsInformationLogged)
            {
                logged = true;
                message2write.Append("Information: ");
            }
            // The text is appended even when the message will be dropped.
            message2write.Append(message);
            if (logged)
            {
                WriteMessage(message2write);
            }
        }

        /// <summary>
        /// Write message in log file with next line appendage. This is common to all other method to append message in 
        /// log file.
        /// </summary>
        /// <param name="message">Message to be printed in log file from other methods.</param>
        private void WriteMessage(StringBuilder message)
        {
            // This changes the caller's builder: it gains the line break.
            message.Append(Environment.NewLine);
            File.AppendAllText(LogFileName, message.ToString());
        }

        /// <summary>
        /// Get Current date time as string with day/month/year hour minute seconds
        /// </summary>
        /// <returns>Returns current date and time with HH/mm/ss format</returns>
        private string GetFormattedDateTime()
        {
            // The '/' is the current culture's date separator and MMM is its abbreviated month
            // name, so the text differs between locales.
            return System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Fetch name of log file from registry.
        /// </summary>
        private void FetchLogFileName()
        {
            _logFileName = _regHelper.GetLoggingPath(string.Empty);
            // An unset registry path, or one stored as anything other than a plain string, falls
            // back to the default file name next to the entry executable.
            if (_logFileName.Length == 0)
            {
                FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
                StringBuilder path = new StringBuilder();
                path.Append(fi.DirectoryName);
                path.Append("\\");
                path.Append(ArcsForGisResource.DefaultLogFileName);
                _logFileName = path.ToString();
            }
        }

        /// <summary>
        /// Delete log file if deleteOnStart member function is set to true.
        /// </summary>
        private void DeleteLogFile()
        {
            // The file is kept between runs unless DeleteOnStart is set; otherwise new lines keep
            // being appended to it.
            File.Delete(LogFileName);
        }

        #endregion // Utility Functions

    }
}
