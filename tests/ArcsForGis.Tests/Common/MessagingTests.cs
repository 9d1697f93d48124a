/*
 * Checks three things: MessageRecorder's static calls reach registered listeners with their
 * message types; Dispose unsubscribes a listener; and a log-file listener passes each message to
 * its ILogger. Listeners are global subscriptions, so each test disposes its own.
 */
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ArcsForGis.Tests.Common
{
    public class MessagingTests
    {
        [Fact]
        public void RecordedMessagesReachAListenerWithTheirKinds()
        {
            MessageListener listener = MessageListener.CreateAndRegister();
            try
            {
                MessageRecorder.RecordError("disk full");
                MessageRecorder.RecordWarning("old catalogue");
                MessageRecorder.RecordInformation("done");
                // The verbatim string holds a literal backslash-n. Formatting turns it into
                // Environment.NewLine and prefixes the two-digit ARCS number.
                MessageRecorder.RecordArcsError(3, @"Cell 1234 is missing\nline two");

                List<IMessage> mine = listener.MessageList.ToList();
                // An ARCS error counts as an Error, which makes two errors.
                Assert.Equal(2, mine.Count(m => m.MessageType == MessageType.Error));
                Assert.Equal(1, mine.Count(m => m.MessageType == MessageType.Warning));
                // A default listener keeps messages in recorded order, so index 3 is the ARCS
                // error.
                Assert.Equal("disk full", mine[0].GetFormattedMessage());
                Assert.Equal("ARCS 03" + System.Environment.NewLine + "Cell 1234 is missing" + System.Environment.NewLine + "line two",
                             mine[3].GetFormattedMessage());
            }
            finally { listener.Dispose(); }
        }

        [Fact]
        public void AnUnsubscribedListenerHearsNothingMore()
        {
            // With isNewestFirst, the list is reversed. Message holds the plain text; the ARCS
            // prefix appears only in the formatted text.
            MessageListener listener = MessageListener.CreateAndRegister(isNewestFirst: true);
            MessageRecorder.RecordArcsWarning(8, "first");
            MessageRecorder.RecordInformation("second");
            listener.Dispose();
            // Recorded after Dispose, so the listener does not hear it.
            MessageRecorder.RecordError("after");

            Assert.Equal(new[] { "second", "first" }, listener.MessageList.Select(m => m.Message));
        }

        /// <summary>
        /// A test logger that keeps each message it is given.
        /// </summary>
        private class ListLogger : ILogger
        {
            public List<IMessage> Logged = new List<IMessage>();
            public void LogMessage(IMessage message) { Logged.Add(message); }
        }

        [Fact]
        public void ALogFileListenerHandsEachMessageToItsLogger()
        {
            ListLogger logger = new ListLogger();
            LogFileMessageListener listener = LogFileMessageListener.FetchAndSubscribe(logger);
            MessageRecorder.RecordWarning("to the log");
            listener.Dispose();
            // Recorded after Dispose, so this never reaches the logger.
            MessageRecorder.RecordWarning("not logged");

            Assert.Equal(new[] { "to the log" }, logger.Logged.Select(m => m.Message));
        }
    }
}
