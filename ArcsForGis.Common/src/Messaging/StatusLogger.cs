/*
 * Holds one shared status text and raises PropertyChanged for "Message" each time it is set, so
 * bound views can show the latest status. Callers get the instance from FetchSingleton, and
 * ClearMessage resets the text to an empty string.
 */
using System.ComponentModel;

namespace ArcsForGis.Common.Messaging
{
  public class StatusLogger : INotifyPropertyChanged
  {
    #region Singleton
    private static StatusLogger _statusLogger = null;
    private static object _lock = new object();

    public string Message { get; private set; }

    public static StatusLogger FetchSingleton() 
    { 
      if ( _statusLogger == null ) { _statusLogger = new StatusLogger(); }
      return _statusLogger;
    }

    private StatusLogger() { }
    #endregion

    public void AddMessage( string message )
    {
      // The lock makes each assignment and its notification run together, so concurrent callers
      // cannot interleave the two steps.
      lock ( _lock ) { Message = message; NotifyPropertyChanged( "Message" ); }
    }
    public void ClearMessage() { AddMessage( "" ); }

    #region Implement INotifyPropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyPropertyChanged( string info )
    {
      if ( PropertyChanged != null ) { PropertyChanged(this, new PropertyChangedEventArgs(info)); }
    }
    #endregion
  }
}
