/*
 * Declares a dual COM service that lists legend entry types and reports the details of each one. A
 * caller first gets the list of type names, then passes a type to GetLegendEntryInfo to read that
 * type's description, ProgID, geometry types, names and path in one call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("AB4D9159-4BA9-495C-8C23-E3B3CA76F3B0")]
    public interface ILegendService
    {
        /// <summary>
        /// The list comes back as a VARIANT, and its element layout is defined by the server.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLegendEntryTypes([MarshalAs(UnmanagedType.Struct)] out object pvListOfLegendEntryTypes);
        /// <summary>
        /// One call fills nine out values for the given entry type. Eight are BSTRs, and
        /// lGeometryTypes is a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetLegendEntryInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrLegendEntryType, [MarshalAs(UnmanagedType.BStr)] out string pbstrDescription, [MarshalAs(UnmanagedType.BStr)] out string pbstrProgID, out int lGeometryTypes, [MarshalAs(UnmanagedType.BStr)] out string pbstrSmall, [MarshalAs(UnmanagedType.BStr)] out string pbstrMedium, [MarshalAs(UnmanagedType.BStr)] out string pbstrLarge, [MarshalAs(UnmanagedType.BStr)] out string pbstrMain, [MarshalAs(UnmanagedType.BStr)] out string pbstrPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrConnectionTypes);
    }
}
