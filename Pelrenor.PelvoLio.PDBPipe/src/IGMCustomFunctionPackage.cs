/*
 * Declares a COM interface for a function package that is stepped with MoveNext and Reset, checked
 * with Validate, released with Close, and asked for a function definition by index, returned as a
 * VARIANT.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Value"), TypeLibType(0x10C0), Guid("53B99984-E7E7-11D4-A39A-080036872004")]
    public interface IGMCustomFunctionPackage
    {
        [DispId(6)]
        void MoveNext();
        [DispId(7)]
        void Reset();
        [DispId(8)]
        void Validate();
        [DispId(9)]
        void Close();
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
}
