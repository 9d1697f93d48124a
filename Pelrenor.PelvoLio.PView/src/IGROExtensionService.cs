/*
 * Declares an IUnknown-based COM service that is set up with a property set, a map view and a
 * preference set. It can render a snapshot image to a file, report or stop drawing, and expose its
 * base object and altitude. Calls are bound by vtable position, so the DispId attributes play no
 * part in dispatch, and member order must match the native interface.
 */
using Pelrenor.PelvoLio.PDBPipe;
using Pelrenor.PelvoLio.PService;
using Pelrenor.PelvoLio.PView;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6314AD93-57AD-4C34-B969-F1136B3A1698")]
    public interface IGROExtensionService
    {
        [DispId(1)]
        object BaseObject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The server returns the image file's name as a BSTR out value; width and height are
        /// passed as 32-bit ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateSnapshot([In] int lWidth, [In] int lHeight, [MarshalAs(UnmanagedType.BStr)] out string pbstrImageFileName);
        /// <summary>
        /// The map view is passed as IDispatch, while the property set and preference set go as
        /// typed interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([MarshalAs(UnmanagedType.Interface), In] IGMProperties pPropertySet, [MarshalAs(UnmanagedType.IDispatch), In] object pMapView, [MarshalAs(UnmanagedType.Interface), In] DGMPreferenceSet pPreferenceSet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsDrawing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopDrawing();
        /// <summary>
        /// This property is read-only, so only a getter is declared.
        /// </summary>
        [DispId(6)]
        double Altitude
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
