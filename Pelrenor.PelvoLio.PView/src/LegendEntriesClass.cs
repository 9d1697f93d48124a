/*
 * Declares a creatable COM class for an ordered collection of legend entries. Entries are added,
 * repositioned and removed through extern methods forwarded to the native object, and the class
 * raises events through IGMLegendEntryEvents. Initialize links the collection to a parent dispatch
 * object and a short type code, and ClearParent removes that link. Enumeration uses the COM
 * enumerator marshaler, so foreach walks the native collection.
 */
using Pelrenor.PelvoLio.PView;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0E5F5491-A537-11CF-BEEF-08003601E3E7")]
    [ComSourceInterfaces("Pelrenor.PelvoLio.PView.IGMLegendEntryEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LegendEntriesClass : _DGMLegendEntries, LegendEntries, IGMLegendEntryEvents_Event, IGMLegendEntries, IEnumerable
    {
        /// <summary>
        /// BeforeIndex and AfterIndex are optional VARIANTs. When either is omitted, C# passes
        /// Type.Missing, which reaches COM as a missing-parameter VARIANT, and the server then
        /// chooses where the entry goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.IDispatch)] object LegendEntry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BeforeIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AfterIndex);
        /// <summary>
        /// Takes the same optional before and after positions as Append, but applies them to an
        /// entry that is already in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.IDispatch)] object LegendEntry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BeforeIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AfterIndex);
        /// <summary>
        /// Returns the removed entry as IDispatch, located by a VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// DispId -4 is the standard enumerator DispId that COM clients look up for iteration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The parent is passed as IDispatch, and shType is a 16-bit value whose meaning is defined
        /// by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.IDispatch)] object pdispParent, short shType);
        /// <summary>
        /// Takes no arguments and undoes the parent link set by Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearParent();
    }
}
