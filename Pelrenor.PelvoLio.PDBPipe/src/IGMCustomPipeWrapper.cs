/*
 * Declares a dual COM interface whose single OnLoad call receives a custom pipe as a late-bound
 * IDispatch object.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(0x190), Guid("0EA687D0-1D6A-11D5-8127-0800366B0904"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComImport]
    public interface IGMCustomPipeWrapper
    {
        void OnLoad([MarshalAs(UnmanagedType.IDispatch), In] object pCustomPipe);
    }
}
