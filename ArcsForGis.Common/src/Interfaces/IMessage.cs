using System;
using ArcsForGis.Common.Enumerations;

namespace ArcsForGis.Common.Interfaces
{
    /// <summary>
    /// A message pushed by the MessageRecorder to its listeners.
    /// </summary>
    public interface IMessage
    {
        DateTime TimeStamp { get; }
        string Message { get; }
        MessageType MessageType { get; }
        string GetFormattedMessage();
    }
}
