/*
 * Declares an embedded COM dispatch interface whose one member reads MapView through dispatch ID 2
 * and returns it as a late-bound IDispatch object.
 */
namespace Pelrenor.PelvoLio.PelvoLio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D8172C2A-6296-11D1-BC6B-080036D10B03"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MapWindow
    {
        [DispId(2)]
        object MapView { [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
