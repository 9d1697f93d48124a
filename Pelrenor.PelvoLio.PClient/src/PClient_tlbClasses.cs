/*
 * Wraps COM types from a type library for managed callers. The sink helper receives the clipboard
 * service's RecordProcessed event and hands it to a managed delegate. The two coclass wrappers
 * create COM objects by their GUIDs and send each method call to COM.
 */
namespace Pelrenor.PelvoLio.PClient{
using System;
using System.Runtime.InteropServices;
using Pelrenor.PelvoLio.PClient;
[ClassInterface(ClassInterfaceType.None)]
 public sealed class DGMClipboardEvents_SinkHelper : DGMClipboardEvents 
 {
    /// <summary>
    /// Target for RecordProcessed; while null, the event is dropped and the ref flag keeps the
    /// value the COM caller passed in.
    /// </summary>
    public DGMClipboardEvents_RecordProcessedEventHandler m_RecordProcessedDelegate;
    /// <summary>
    /// Cookie for this sink's connection; it stays zero until something assigns it.
    /// </summary>
    public int m_dwCookie;

    public void RecordProcessed(int a, string b, ref bool c)
    {
        // The delegate takes the flag as out, so it must assign c, and that value returns to the
        // COM caller through the ref parameter.
        if (m_RecordProcessedDelegate != null)
            m_RecordProcessedDelegate(a, b, out c);
    }

    internal DGMClipboardEvents_SinkHelper() 
    {
        m_dwCookie = 0;
        m_RecordProcessedDelegate = null;
    }

 }

}
namespace Pelrenor.PelvoLio.PClient{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Pelrenor.PelvoLio.PClient;
/// <summary>
/// Creating this class with new makes the runtime create the COM object registered under this GUID.
/// </summary>
[ComImport, Guid("E921BA1E-2E62-11D0-826F-080036FE2802"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public class BrowseFolderDialogClass : _DGMBrowseFolderDialog, BrowseFolderDialog
{
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(0x60020004)]
  public virtual extern void Show();
}
}
namespace Pelrenor.PelvoLio.PClient{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Pelrenor.PelvoLio.PClient;
/// <summary>
/// ComSourceInterfaces names DGMClipboardEvents as the outgoing event interface, so managed code
/// can subscribe to RecordProcessed.
/// </summary>
[ComImport, Guid("CBB3F470-BFA8-11CF-BB92-080036B51902"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("Pelrenor.PelvoLio.PClient.DGMClipboardEvents\0\0")]
public class ClipboardServiceClass : UDTService, ClipboardService, DGMClipboardEvents_Event
{
  /// <summary>
  /// The extern methods have no managed body, and each call goes to the COM object under its
  /// DispId.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  public virtual extern void Copy([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  public virtual extern void Cut([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  public virtual extern void Paste([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  public virtual extern void SnapShot([In, MarshalAs(UnmanagedType.IDispatch)] object pView);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  public virtual extern void RenderBitmap([In, MarshalAs(UnmanagedType.IDispatch)] object pMapView, [In] double ScaleFactor);

  /// <summary>
  /// The three optional objects are marshalled as VARIANTs.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  public virtual extern void SnapShotWithMarginalia([In, MarshalAs(UnmanagedType.IDispatch)] object pView, [In, Optional, MarshalAs(UnmanagedType.Struct)] object scaleBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object northArrow, [In, Optional, MarshalAs(UnmanagedType.Struct)] object legendView);
}
}
