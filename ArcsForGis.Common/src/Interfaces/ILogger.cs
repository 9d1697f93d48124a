namespace ArcsForGis.Common.Interfaces
{
    /// <summary>
    /// Writes a message somewhere lasting, such as a log file.
    /// </summary>
    public interface ILogger
    {
        void LogMessage(IMessage message);
    }
}
