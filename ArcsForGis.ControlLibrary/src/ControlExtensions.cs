using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using ArcsForGis.Common.Interfaces;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.ControlLibrary
{
    /// <summary>
    /// Extension methods for WPF elements: an owner handle for WinForms dialogs, and message
    /// listener actions that run on the element's dispatcher.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Gets the handle of the window holding the element, for use as a WinForms dialog owner.
        /// </summary>
        public static System.Windows.Forms.IWin32Window GetIWin32Window(this DependencyObject element)
        {
            return new Win32Window(new WindowInteropHelper(Window.GetWindow(element)).Handle);
        }

        /// <summary>
        /// Creates a log action for a MessageListener that adds each message on the element's
        /// dispatcher, so messages recorded on a worker thread reach a bound list safely.
        /// </summary>
        public static Action<MessageListener, IMessage> CreateDispatchedLogMessageAction(this DispatcherObject element)
        {
            return (listener, message) => element.Dispatcher.BeginInvoke(MessageListener.CreateLogMessageAction(listener, message));
        }

        /// <summary>
        /// Creates a clear action for a MessageListener that clears its messages on the element's
        /// dispatcher.
        /// </summary>
        public static Action<MessageListener> CreateDispatchedClearMessagesAction(this DispatcherObject element)
        {
            return listener => element.Dispatcher.BeginInvoke(MessageListener.CreateClearMessagesAction(listener));
        }

        private class Win32Window : System.Windows.Forms.IWin32Window
        {
            public Win32Window(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
