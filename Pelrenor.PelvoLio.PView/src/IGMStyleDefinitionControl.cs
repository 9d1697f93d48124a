/*
 * Declares a dual COM interface for a style definition control. Through it, a host sets an
 * IGMChangeCallback listener, exchanges a style definition and a GRecordset, asks for validation,
 * and restores or stores defaults against a preference set under a root preference name. Because
 * the interface is dual, members can be reached by DispId or through the vtable. The vtable path
 * depends on declaration order.
 */
using Pelrenor.PelvoLio.PView;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("09713484-9D72-11D5-9283-0000E22B9EF0"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IGMStyleDefinitionControl
    {
        /// <summary>
        /// The getter and the setter share DispId 1, which is how IDispatch pairs a property get
        /// with its put.
        /// </summary>
        [DispId(1)]
        IGMChangeCallback Listener
        {
            [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }
        /// <summary>
        /// The value is typed object and marshaled as a VARIANT, so its actual type is decided by
        /// the server.
        /// </summary>
        [DispId(2)]
        object StyleDefinition
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Holds a GRecordset interface pointer from the GDO namespace, passed in and out by
        /// reference.
        /// </summary>
        [DispId(3)]
        Pelrenor.PelvoLio.GDO.GRecordset Recordset
        {
            [DispId(3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }
        /// <summary>
        /// Returns the server's verdict as a bool; what makes a definition valid is decided on the
        /// native side.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool Validate();
        /// <summary>
        /// Takes the same root preference name and dispatch preference set as StoreDefaults, in the
        /// opposite direction.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void RestoreDefaults([MarshalAs(UnmanagedType.BStr), In] string bstrRootPreference, [MarshalAs(UnmanagedType.IDispatch), In] object objPreferenceSet);
        /// <summary>
        /// This is the counterpart of RestoreDefaults and uses the same parameter shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void StoreDefaults([In, MarshalAs(UnmanagedType.BStr)] string bstrRootPreference, [In, MarshalAs(UnmanagedType.IDispatch)] object objPreferenceSet);
    }
}
