/*
 * Declares the managed COM interop surface for an event-control object that relays window, focus,
 * mouse, keyboard and wheel activity from map views. EventControlClass is the creatable coclass.
 * Its extern methods have no managed body and are forwarded to the COM object, matching the
 * dispatch interface _DGMEventControl member for member. Map views are handed to the control with
 * AddMapView, together with an IDispatch event server, and taken away with RemoveMapView. Outgoing
 * notifications are described by _DGMEventControlEvents, and each of its seventeen members has a
 * delegate type below with the same parameters for use as a managed handler.
 */
namespace Pelrenor.PelvoLio.GMEventControlLib
{
    using Pelrenor.PelvoLio.MapviewLib;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID the runtime uses to create the COM object when this class is
    /// instantiated with new. FCanCreate marks it creatable and FControl marks it as a control.
    /// ComSourceInterfaces names the outgoing interface by its full managed name in a string ending
    /// in two null characters, so renaming or moving _DGMEventControlEvents means changing this
    /// string too.
    /// </summary>
    [ComImport, TypeLibType((TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)), Guid("2635E9FC-96C9-11CF-8638-08003601B01F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Pelrenor.PelvoLio.GMEventControlLib._DGMEventControlEvents\0\0")]
    public class EventControlClass : _DGMEventControl, EventControl, _DGMEventControlEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int _Close(int HandleToWindow);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int _Destroy(int HandleToWindow);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(8)]
        public virtual extern int _OnSize(int HandleToWindow, int ChangeInX, int ChangeInY);
        /// <summary>
        /// _Mouse reports one pointer event with both device coordinates and world coordinates,
        /// three axes each, plus a flag for whether it happened in the graphic view. The view
        /// arrives as an IDispatch pointer, so pView must be a COM dispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(4)]
        public virtual extern int _Mouse([MarshalAs(UnmanagedType.IDispatch)] object pView, bool InGraphicView, int ActionButtonKey, double deviceX, double deviceY, double deviceZ, double worldX, double worldY, double worldZ);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(5)]
        public virtual extern int _Keyboard([MarshalAs(UnmanagedType.IDispatch)] object pView, int Action, int KeyCode, int ShiftState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(6)]
        public virtual extern int _LostFocus([MarshalAs(UnmanagedType.IDispatch)] object PreviousViewPointer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int _GainedFocus([MarshalAs(UnmanagedType.IDispatch)] object NewViewPointer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(9)]
        public virtual extern int _Move(int HandleToWindow, int WindowX, int WindowY, int WindowZ);
        /// <summary>
        /// _WheelRotate follows the _Mouse layout but replaces the in-view flag and the button-key
        /// value with a key value and the rotation delta.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(12)]
        public virtual extern int _WheelRotate([MarshalAs(UnmanagedType.IDispatch)] object pView, int Key, int RotationDelta, double deviceX, double deviceY, double deviceZ, double worldX, double worldY, double worldZ);
        /// <summary>
        /// _Activate and _Deactivate both take the view and a minimized flag; only activation also
        /// reports whether it came from a click.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int _Activate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool FromClick, bool Minimized);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int _Deactivate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool Minimized);
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX that control containers invoke to show
        /// the control's about dialog. It returns nothing, unlike the int-returning members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// The view is passed as a GMMapView interface pointer rather than a bare IDispatch, so
        /// only objects exposing that interface from the map view library can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int RemoveMapView([MarshalAs(UnmanagedType.Interface)] GMMapView MapviewDispatch);
        /// <summary>
        /// Both the map view and the separate event server object are passed as COM pointers. The
        /// int result is whatever the control returns for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int AddMapView([MarshalAs(UnmanagedType.Interface)] GMMapView NewMapviewDispatch, [MarshalAs(UnmanagedType.IDispatch)] object EventServer);
    }

    /// <summary>
    /// Constant set exposed by the type library. It has one member and none with value zero, so
    /// default(EventControlConstants) equals no named value.
    /// </summary>
    public enum EventControlConstants
    {
        gmecPrecise = 0x8000
    }

    /// <summary>
    /// With InterfaceIsIDispatch every call goes through IDispatch::Invoke using each member's
    /// DispId. The DispIds must therefore match the COM type library exactly, while member order
    /// here has no effect.
    /// </summary>
    [ComImport, Guid("2635E9FD-96C9-11CF-8638-08003601B01F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DGMEventControl
    {
        /// <summary>
        /// The window members _Close, _Destroy, _OnSize and _Move each take the window handle
        /// first. Changing one here without the same change in EventControlClass breaks the
        /// forwarding from the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Close(int HandleToWindow);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Destroy(int HandleToWindow);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _OnSize(int HandleToWindow, int ChangeInX, int ChangeInY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Mouse([MarshalAs(UnmanagedType.IDispatch)] object pView, bool InGraphicView, int ActionButtonKey, double deviceX, double deviceY, double deviceZ, double worldX, double worldY, double worldZ);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Keyboard([MarshalAs(UnmanagedType.IDispatch)] object pView, int Action, int KeyCode, int ShiftState);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _LostFocus([MarshalAs(UnmanagedType.IDispatch)] object PreviousViewPointer);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _GainedFocus([MarshalAs(UnmanagedType.IDispatch)] object NewViewPointer);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Move(int HandleToWindow, int WindowX, int WindowY, int WindowZ);
        [DispId(12), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int _WheelRotate([MarshalAs(UnmanagedType.IDispatch)] object pView, int Key, int RotationDelta, double deviceX, double deviceY, double deviceZ, double worldX, double worldY, double worldZ);
        [DispId(13), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int _Activate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool FromClick, bool Minimized);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int _Deactivate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool Minimized);
        /// <summary>
        /// AboutBox, RemoveMapView and AddMapView are the only members left visible to type
        /// browsers; every other member carries FHidden.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int RemoveMapView([MarshalAs(UnmanagedType.Interface)] GMMapView MapviewDispatch);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        int AddMapView([MarshalAs(UnmanagedType.Interface)] GMMapView NewMapviewDispatch, [MarshalAs(UnmanagedType.IDispatch)] object EventServer);
    }

    /// <summary>
    /// Outgoing (source) interface that the COM object calls on its subscribers, routed by DispId.
    /// The DispIds run from 1 to 0x11 (17) with no gaps, and every member returns void, so a
    /// handler cannot pass a value back to the control.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2635E9FE-96C9-11CF-8638-08003601B01F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DGMEventControlEvents
    {
        /// <summary>
        /// The focus events carry only a view pointer, as IDispatch: LostFocus gets the previous
        /// view and GainedFocus the new one.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LostFocus([MarshalAs(UnmanagedType.IDispatch)] object PreviousMapviewDispatch);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GainedFocus([MarshalAs(UnmanagedType.IDispatch)] object NewMapviewDispatch);
        /// <summary>
        /// OnSize, Move, Destroy and Close identify the window by its handle as an int rather than
        /// by a view pointer, unlike the input events.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnSize(int HandleToWindow, int ChangeInX, int ChangeInY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void Move(int HandleToWindow, int WindowX, int WindowY, int WindowZ);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void Destroy(int HandleToWindow);
        /// <summary>
        /// The five mouse events share one parameter layout. It runs: the view, a button value, a
        /// key value, then window coordinates and world coordinates on three axes each, as doubles.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseUp([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMove([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        /// <summary>
        /// KeyUp and KeyDown carry the key code and shift state, while KeyPress carries only the
        /// key code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void KeyUp([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode, int ShiftState);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void KeyDown([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode, int ShiftState);
        /// <summary>
        /// Close is declared after the key events but has DispId 6, which fills the slot between
        /// Destroy (5) and DblClick (7). Dispatch uses the number, so its place in the source does
        /// not matter.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Close(int HandleToWindow);
        /// <summary>
        /// WheelRotate follows the mouse layout, with the button and key values replaced by a key
        /// value followed by the rotation delta.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WheelRotate([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Key, int RotationDelta, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
        /// <summary>
        /// Activate (0x10) and Deactivate (0x11) take the same parameters as the hidden _Activate
        /// and _Deactivate members of the control interface, whose DispIds are 13 and 14.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Activate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool FromClick, bool Minimized);
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Deactivate([MarshalAs(UnmanagedType.IDispatch)] object pView, bool Minimized);
    }

    /// <summary>
    /// Delegates are ComVisible(false), so they are not exported to COM. Each copies the parameter
    /// list and IDispatch marshaling of the event it is named after, and a handler must match that
    /// signature exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_ActivateEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pView, bool FromClick, bool Minimized);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_ClickEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);

    /// <summary>
    /// Window-level handlers such as this one receive only the window handle as an int.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_CloseEventHandler(int HandleToWindow);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_DblClickEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_DeactivateEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pView, bool Minimized);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_DestroyEventHandler(int HandleToWindow);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_GainedFocusEventHandler([MarshalAs(UnmanagedType.IDispatch)] object NewMapviewDispatch);

    /// <summary>
    /// KeyDown and KeyUp handlers take the view, key code and shift state; the KeyPress handler
    /// leaves out the shift state.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_KeyDownEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode, int ShiftState);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_KeyPressEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_KeyUpEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int KeyCode, int ShiftState);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_LostFocusEventHandler([MarshalAs(UnmanagedType.IDispatch)] object PreviousMapviewDispatch);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_MouseDownEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_MouseMoveEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_MouseUpEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Button, int Key, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_MoveEventHandler(int HandleToWindow, int WindowX, int WindowY, int WindowZ);

    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_OnSizeEventHandler(int HandleToWindow, int ChangeInX, int ChangeInY);

    /// <summary>
    /// Parameters follow WheelRotate in the event interface: the view, the key, the rotation delta,
    /// then three window and three world coordinates.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGMEventControlEvents_WheelRotateEventHandler([MarshalAs(UnmanagedType.IDispatch)] object MapviewDispatch, int Key, int RotationDelta, double WindowX, double WindowY, double WindowZ, double worldX, double worldY, double worldZ);
}
