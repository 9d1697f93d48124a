/*
 * Declares a COM property interface whose only call, Copy, returns a property as a COM interface
 * pointer.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(0x1050), Guid("C8ADCFB6-159B-4D0E-9074-4BD517603432")]
    public interface IGMProperty
    {
        [DispId(3), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GMProperty Copy();
    }
}
