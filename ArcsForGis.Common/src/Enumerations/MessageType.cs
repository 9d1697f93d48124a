namespace ArcsForGis.Common.Enumerations
{
    /// <summary>
    /// The kind of a recorded message; the log file settings choose which kinds are written.
    /// </summary>
    public enum MessageType
    {
        Error,
        Warning,
        Information
    }
}
