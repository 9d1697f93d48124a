/*
 * Declares a COM property collection that extends the extended property set and IEnumerable. It
 * reads and writes values by name, and appends, removes and enumerates property objects.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("1FB5933B-0D14-405D-8DAD-67EE2CCA71A9"), TypeLibType(0x1050)]
    public interface IGMProperties : ExtendedPropertySet, IEnumerable
    {
        /// <summary>
        /// Inherited members are restated with new, in order, because a COM import interface takes
        /// its vtable only from its own declarations.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetValue([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        [DispId(0x60020001), TypeLibFunc(0x40)]
        new int SetValue([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(0x60030002)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] GMProperty pProperty);
        [DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GMProperty Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// DispId -4 is the standard enumerator id, and the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works.
        /// </summary>
        [DispId(-4), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        [TypeLibFunc(0x40), DispId(0x60030005)]
        void AppendNoCheck([In, MarshalAs(UnmanagedType.Interface)] GMProperty pProperty);
    }
}
