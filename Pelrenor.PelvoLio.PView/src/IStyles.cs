/*
 * Declares a dual COM collection of StyleDefinition objects. It appends, removes by a VARIANT
 * index, and enumerates in the same shape as IStyleFolders but over styles. Because GetEnumerator
 * carries the COM enumerator marshaler, foreach iterates the server's own enumeration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("FAB4F4A5-4C33-49E4-A079-E4C28D39BE3C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IStyles : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] StyleDefinition pStyleDefinition);
        /// <summary>
        /// Returns the StyleDefinition that was taken out, identified by whatever index value the
        /// server accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StyleDefinition Remove([MarshalAs(UnmanagedType.Struct), In] object vIndex);
        /// <summary>
        /// DispId -4 marks this as the collection's enumerator, and new replaces the plain
        /// IEnumerable method.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
