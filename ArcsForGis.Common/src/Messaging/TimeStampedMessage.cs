/*
 * Holds a plain message with its local creation time and MessageType, made only through Create.
 * Formatting returns the text unchanged.
 */
using System;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;


namespace ArcsForGis.Common.Messaging
{
    public class TimeStampedMessage : IMessage
    {
        public DateTime TimeStamp { get; private set; }
        public string Message { get; private set; }
        public MessageType MessageType { get; private set; }

        public static TimeStampedMessage Create(string message, MessageType messageType)
        {
            return new TimeStampedMessage() { TimeStamp = DateTime.Now, Message = message, MessageType = messageType };
        }

        private TimeStampedMessage()
        {

        }

        public string GetFormattedMessage()
        {
            return Message;
        }
    }
}
