/*
 * Declares a dual COM callback that is asked whether it can handle a functional attribute with a
 * given expression, passed as a BSTR, and that validates changes.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("097133AB-9D72-11D5-9283-0000E22B9EF0"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(0x190), ComImport]
    public interface IGMFunctionalAttributeCallback
    {
        /// <summary>
        /// The answer is marshaled as a 32-bit int, not as a bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [TypeLibFunc(0x40)]
        int CanHandleFunction([MarshalAs(UnmanagedType.Interface), In] FunctionalAttribute pDGMFunctionalAttribute, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression);
        [TypeLibFunc(0x40)]
        void ValidateChanges();
    }
}
