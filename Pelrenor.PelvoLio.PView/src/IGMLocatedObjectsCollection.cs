/*
 * Declares a COM collection of dispatch objects that can be looked up, added, deleted, cleared,
 * tested for membership and enumerated. The interface is IUnknown-based, so calls go through
 * vtable slots in declaration order, and reordering or inserting members would call the wrong
 * native method. Every element crosses the boundary as an IDispatch pointer.
 */
using Pelrenor.PelvoLio.PView;
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("228F0584-9EC6-11CF-9E47-08003601E012"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
    [DefaultMember("Item")]
    [ComImport]
    public interface IGMLocatedObjectsCollection
    {
        /// <summary>
        /// The index is marshaled as a VARIANT, so any value the server accepts as an index can be
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsMember([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// The custom marshaler wraps the native enumerator returned by the server as a .NET
        /// IEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
