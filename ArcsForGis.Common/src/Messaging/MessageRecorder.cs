/*
 * Pushes every recorded message to each subscribed listener through one lazily created instance.
 * The static Record methods wrap a string in a message of the given type and hand it to Record.
 * Record copies the observer list under the shared lock and then calls OnNext on each listener, on
 * the recording thread. Subscribe adds an observer once and returns an Unsubscriber whose Dispose
 * removes that observer under the same lock. This class calls only OnNext, never OnError or
 * OnCompleted.
 */
using System;
using System.Collections.Generic;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.Common.Messaging
{
    /// <summary>
    /// The singleton publisher of messages: every recorded message is pushed to all subscribed
    /// listeners (Observer Pattern, see MessageListener).
    /// </summary>
    public class MessageRecorder : IObservable<IMessage>
    {
        #region Singleton
        private static MessageRecorder _messageRecorder = null;
        /// <summary>
        /// One lock guards both the creation of the instance and every read or change of the
        /// observer list, so Subscribe, Dispose and Record on different threads cannot see the list
        /// mid-change.
        /// </summary>
        private static object _lock = new object();

        private List<IObserver<IMessage>> _observers = new List<IObserver<IMessage>>();

        public static MessageRecorder FetchSingleton()
        {
            lock (_lock)
            {
                if (_messageRecorder == null) { _messageRecorder = new MessageRecorder(); }
                return _messageRecorder;
            }
        }

        private MessageRecorder() { }
        #endregion

        /// <summary>
        /// Subscribing an observer that is already in the list adds nothing but still returns a new
        /// Unsubscriber. Disposing any one of those Unsubscribers removes the observer, which ends
        /// every subscription made with it.
        /// </summary>
        public IDisposable Subscribe(IObserver<IMessage> observer)
        {
            lock (_lock)
            {
                if (!_observers.Contains(observer)) { _observers.Add(observer); }
            }
            return new Unsubscriber(this, observer);
        }

        public static void RecordError(string message)
        {
            FetchSingleton().Record(TimeStampedMessage.Create(message, MessageType.Error));
        }

        public static void RecordWarning(string message)
        {
            FetchSingleton().Record(TimeStampedMessage.Create(message, MessageType.Warning));
        }

        public static void RecordInformation(string message)
        {
            FetchSingleton().Record(TimeStampedMessage.Create(message, MessageType.Information));
        }

        public static void RecordArcsError(int messageNumber, string message)
        {
            FetchSingleton().Record(ArcsErrorMessage.Create(messageNumber, message, MessageType.Error));
        }

        public static void RecordArcsWarning(int messageNumber, string message)
        {
            FetchSingleton().Record(ArcsErrorMessage.Create(messageNumber, message, MessageType.Warning));
        }

        private void Record(IMessage message)
        {
            // A copy is pushed to, so a listener may unsubscribe while it handles the message.
            IObserver<IMessage>[] observers;
            lock (_lock) { observers = _observers.ToArray(); }
            foreach (IObserver<IMessage> observer in observers)
            {
                // Listeners run one after another on the caller's thread. If one throws, the
                // exception reaches the caller of RecordError or the other Record methods, and
                // listeners later in the copy miss the message.
                observer.OnNext(message);
            }
        }

        private class Unsubscriber : IDisposable
        {
            private MessageRecorder _recorder;
            private IObserver<IMessage> _observer;

            public Unsubscriber(MessageRecorder recorder, IObserver<IMessage> observer)
            {
                _recorder = recorder;
                _observer = observer;
            }

            public void Dispose()
            {
                // Removing an observer that is no longer in the list does nothing, so Dispose can
                // be called more than once.
                lock (_lock) { _recorder._observers.Remove(_observer); }
            }
        }
    }
}
