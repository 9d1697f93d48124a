/*
 * Declares a dual COM collection of StyleFolder objects that supports appending, removing by a
 * VARIANT index, and enumeration. Because it extends IEnumerable and redeclares GetEnumerator with
 * the COM enumerator marshaler, foreach over an IStyleFolders walks the server's own enumeration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("12B82D8D-0DEB-43BF-A772-3F584600FC54")]
    public interface IStyleFolders : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Append([MarshalAs(UnmanagedType.Interface), In] StyleFolder pStyleFolder);
        /// <summary>
        /// Returns the StyleFolder that was removed, so the caller keeps a reference to it after it
        /// leaves the collection.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StyleFolder Remove([MarshalAs(UnmanagedType.Struct), In] object vIndex);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The new modifier hides
        /// IEnumerable.GetEnumerator so that this marshaled version is the one that gets called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
