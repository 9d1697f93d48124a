using System;
using System.Linq;
using System.ComponentModel;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.Common.Messaging
{
    /// <summary>
    /// MessageListner listens to a MessageRecorder. The MessageList property is a BindingList of the IMessage type.
    /// Class MessageRecorder is a singleton that is subscribed to by classes of type MessageListener.
    /// If new messages appear in the MessageRecorder they are pushed to all subscribers. 
    /// When a new message is pushed to a MessageListener object without a logging action, the message is added to MessageList
    /// and the PropertyChanged event is raised. If a logging action is set, it is performed instead.
    /// The logging action is modifiable and defined by the user. 
    /// </summary>
    public class MessageListener : System.IObserver<IMessage>, INotifyPropertyChanged, IDisposable
    {


        /// <summary>
        /// Gets the message list.
        /// </summary>
        public BindingList<IMessage> MessageList { get; private set; }

        private IDisposable _unsubscriber = null;                                      ///< Receiving updates from a MessageRecorder is stopped via _unsubscriber.
        private Action<MessageListener, IMessage> _logMessageCallBackAction = null;    ///< Called when a new message is posted by the MessageRecorder. 
        private Action<MessageListener> _clearMessagesCallBackAction = null;           ///< Called when the messages are cleared. 
        private bool _isNewestFirst = false;                                           ///< Defines if the newest messages should be at the top.

        /// <summary>
        /// Constructor is private. Use CreateAndRegister or CreateUnsubscribed instead.
        /// </summary>
        private MessageListener()
        {
            // The list exists from construction on, so bindings never see null. Both factories go
            // through this constructor.
            MessageList = new BindingList<IMessage>();
        }


        /// <summary>
        /// Clears the saved messages.
        /// </summary>
        public void ClearMessages()
        {
            // Likewise, with a clear callback set, the list is left as it is and PropertyChanged
            // is not raised here.
            if (_clearMessagesCallBackAction != null)
            {
                _clearMessagesCallBackAction(this);
            }
            else
            {
                MessageList.Clear();
                NotifyPropertyChanged("MessageList");
            }
        }


        /// <summary>
        /// Unsubscribes MessageListener from the MessageRecorder.
        /// </summary>
        public virtual void Unsubscribe()
        {
            // _unsubscriber is null for listeners that never subscribed, so calling this is then a
            // no-op.
            if (_unsubscriber != null)
            {
                _unsubscriber.Dispose();
            }
        }


        /// <summary>
        /// Subscribes MessageListener to the MessageRecorder singleton.
        /// </summary>
        public virtual void Subscribe()
        {
            // Keeps the handle so Unsubscribe and Dispose can end this subscription later.
            _unsubscriber = MessageRecorder.FetchSingleton().Subscribe(this);
        }


        /// <summary>
        /// Creates an action that adds a message to the listener's message list.
        /// </summary>
        /// <param name="listener">The listener the message is added to.</param>
        /// <param name="message">The message to add to the listener.</param>
        /// <returns>The action that adds a message to the listener.</returns>
        public static Action CreateLogMessageAction(MessageListener listener, IMessage message)
        {
            // Nothing changes until the returned Action is invoked. It captures listener and
            // message, so the caller decides when the insert happens. BindingList raises its own
            // ListChanged, but PropertyChanged is not raised.
            return new Action(() =>
            {
                if (listener._isNewestFirst)
                {
                    listener.MessageList.Insert(0, message);
                }
                else
                {
                    listener.MessageList.Add(message);
                }
            });
        }



        /// <summary>
        /// Creates an action that clears the listener's message list.
        /// </summary>
        /// <param name="listener">The listener whose messages are cleared.</param>
        /// <returns>The action that clears the message listeners messages.</returns>
        public static Action CreateClearMessagesAction(MessageListener listener)
        {
            return new Action(() =>
            {
                listener.MessageList.Clear();
            });
        }


        /// <summary>
        /// Called when the MessageRecorder has stopped posting messages. Unsubscribes message listener.
        /// </summary>
        public void OnCompleted()
        {
            // Completion from the recorder ends the subscription the same way an explicit
            // Unsubscribe does.
            Unsubscribe();
        }



        /// <summary>
        /// Called when the MessageRecorder has posted an error. Unused at the moment.
        /// </summary>
        /// <param name="error"></param>
        public void OnError(Exception error)
        {
        }



        /// <summary>
        /// Called when a new message is posted by the MessageRecorder.
        /// Either the _logMessageCallbackAction is triggered or a new message is added to the messagelist.
        /// </summary>
        /// <param name="message">The new message.</param>
        public void OnNext(IMessage message)
        {
            // With a log callback set, this method neither touches MessageList nor raises
            // PropertyChanged. The callback gets this listener and must do both itself if they are
            // wanted.
            if (_logMessageCallBackAction != null)
            {
                _logMessageCallBackAction(this, message);
            }
            else
            {
                // Newest first inserts at index 0, so messages A then B read B, A. Otherwise they
                // read A, B.
                if (_isNewestFirst)
                {
                    MessageList.Insert(0, message);
                }
                else
                {
                    MessageList.Add(message);
                }
                // The name must match the property exactly, or bindings on "MessageList" will not
                // refresh.
                NotifyPropertyChanged("MessageList");
            }
        }


        /// <summary>
        /// Called when something has changed in MessageListener.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="info">The name of the property that changed.</param>
        private void NotifyPropertyChanged(String info)
        {
            // With no handlers attached, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        /// <summary>
        /// Creates an instance of the MessageListener and registers it to the MessageRecorder via Subscription.
        /// </summary>
        /// <returns>A registered MessageListner instance.</returns>
        public static MessageListener CreateAndRegister(Action<MessageListener, IMessage> logAction = null, Action<MessageListener> clearAction = null, bool isNewestFirst = false)
        {
            MessageListener listener = new MessageListener();
            // Order and callbacks are set before subscribing, so the first message the recorder
            // pushes is already handled with these settings.
            listener._isNewestFirst = isNewestFirst;
            listener._logMessageCallBackAction = logAction;
            listener._clearMessagesCallBackAction = clearAction;
            var recorder = MessageRecorder.FetchSingleton();
            // The recorder may be null here. The listener is then returned with _unsubscriber
            // null, which leaves it in the same state as one from CreateUnsubscribed.
            if (recorder != null)
            {
                listener._unsubscriber = recorder.Subscribe(listener);
            }
            return listener;
        }


        /// <summary>
        /// Creates an instance of the MessageListener without registering it to the MessageRecorder.
        /// </summary>
        /// <param name="isNewestFirst">Sets if newest messages should be on top.</param>
        /// <returns>An unregistered MessageListner instance.</returns>
        public static MessageListener CreateUnsubscribed(Action<MessageListener, IMessage> logAction = null, Action<MessageListener> clearAction = null, bool isNewestFirst = false)
        {
            MessageListener listener = new MessageListener();
            listener._isNewestFirst = isNewestFirst;
            listener._logMessageCallBackAction = logAction;
            listener._clearMessagesCallBackAction = clearAction;
            return listener;
        }


        #region IDisposable Support

        /// <summary>
        /// Gets or sets whether the MessageListener has been disposed.
        /// </summary>
        protected bool IsDisposed { get; set; }

        /// <summary>
        /// Frees resources and unsubscribes the MessageListener from the MessageRecorder.
        /// Should not throw. Method should be callable multiple times.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// Frees resources. Can be overridden.
        /// Should not throw. Method should be callable multiple times.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls unsubscribe at most once.
            if (!IsDisposed)
            {
                // Only an explicit Dispose unsubscribes. From the finalizer disposing is false,
                // and the recorder is not touched.
                if (disposing)
                {
                    Unsubscribe();
                }
            }
            // Set on every path, including finalization.
            IsDisposed = true;
        }

        /// <summary>
        /// Required by Dispose Pattern http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx
        /// </summary>
        ~MessageListener()
        {
            Dispose(false);
        }


        #endregion
    }
}
