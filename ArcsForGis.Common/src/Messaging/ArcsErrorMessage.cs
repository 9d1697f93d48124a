/*
 * Builds numbered error messages that cannot be changed after creation, through Create, which
 * stamps local time and turns the two-character text \n into real line breaks. GetFormattedMessage
 * puts "ARCS " and the padded number on the first line and the message text below it.
 */
using System;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;
using System.Text;

namespace ArcsForGis.Common.Messaging
{
    public class ArcsErrorMessage : IMessage
    {
        public int MessageNumber { get; private set; }
        public string FormattedMessageNumber { get; private set; }
        public DateTime TimeStamp { get; private set; }
        public string Message { get; private set; }
        public MessageType MessageType { get; private set; }

        public static ArcsErrorMessage Create(int messageNumber, string message, MessageType messageType)
        {
            ArcsErrorMessage returnVal = new ArcsErrorMessage() 
            { 
                MessageNumber = messageNumber, 
                FormattedMessageNumber = string.Format("{0:00}",messageNumber), 
                TimeStamp = DateTime.Now, 
                Message = message, 
                MessageType = messageType 
            };

            // The verbatim @"\n" matches a backslash followed by n, not a newline. A null message
            // throws here.
            returnVal.Message = returnVal.Message.Replace(@"\n", Environment.NewLine);

            return returnVal;

        }

        /// <summary>
        /// The constructor is private, so Create is the only way to make an instance and the
        /// setters are only used there.
        /// </summary>
        private ArcsErrorMessage()
        {

        }
        /// <summary>
        /// Number 7 with message "Disk full" gives "ARCS 07", a line break, then "Disk full".
        /// </summary>
        public string GetFormattedMessage()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("ARCS ");
            builder.Append(FormattedMessageNumber);
            builder.Append(Environment.NewLine);
            builder.Append(Message);
           return builder.ToString();
        }
    }

}
