/*
 * Forwards each message published by the MessageRecorder singleton to an ILogger.
 * FetchAndSubscribe is the only way to create an instance: it stores the logger, subscribes to the
 * recorder and keeps the returned token so Unsubscribe or Dispose can detach later. Completion and
 * error notifications are ignored.
 */
using System;
using System.ComponentModel;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.Common.Messaging
{
  /// <remarks>
  /// A listener of messages to be logged
  /// Implements List.Subscriber in the Observer Pattern
  /// http://msdn.microsoft.com/en-us/library/dd783449.aspx
  /// </remarks>
  public class LogFileMessageListener : IObserver<IMessage>, INotifyPropertyChanged, IDisposable 
  {
    private IDisposable _unsubscriber = null;
    private ILogger _logger = null;

    public static LogFileMessageListener FetchAndSubscribe(ILogger logger)
    {
      LogFileMessageListener instance = new LogFileMessageListener();
      instance._logger = logger;

      MessageRecorder singleton = MessageRecorder.FetchSingleton();
      // If no recorder exists, the listener is returned without a subscription, and no messages
      // reach it through the recorder.
      if( singleton != null )
      { instance._unsubscriber = singleton.Subscribe(instance); }

      return instance;
    }

    private LogFileMessageListener() { }

    public virtual void Unsubscribe()
    {
      if( this._unsubscriber != null ) { this._unsubscriber.Dispose(); }
    }

    public void OnCompleted() { }
    public void OnError(Exception error) { }

    /// <remarks>Called by the Publisher</remarks>
    public void OnNext(IMessage value)
    {
      // A listener built with a null logger accepts messages but discards them.
      if( _logger != null ) { _logger.LogMessage(value); }

    }

    #region Implement INotifyPropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;
    private void NotifyPropertyChanged( string info )
    {
      if ( PropertyChanged != null ) { PropertyChanged(this, new PropertyChangedEventArgs(info)); }
    }
    #endregion

    #region IDisposable Implementation
    void IDisposable.Dispose()
    {
      Dispose();
    }
    protected bool IsDisposed { get; set; }
    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }
    /// <summary>
    /// Unsubscribe runs only on an explicit Dispose (disposing is true), not from the finalizer,
    /// because the token is a managed object that may already have been finalized.
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
      if( !this.IsDisposed )
      {
        if( disposing )
        {
          this.Unsubscribe();
        }
      }
      // The flag is set in both paths, so a second Dispose or a later finalizer call does nothing.
      IsDisposed = true;
    }
    ~LogFileMessageListener() { Dispose( false ); }
    #endregion // IDisposable Implementaion
  }
}
