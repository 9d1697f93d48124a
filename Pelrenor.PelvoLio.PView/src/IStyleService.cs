/*
 * Declares a dual COM service that maps style type strings to styles. A caller gets the list of
 * style types, then passes one type string to obtain its StyleDefinition, its description, or the
 * help file and help ID for a given control type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("4060FF26-EB46-4F61-9E63-40DB77C54CBE"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IStyleService
    {
        /// <summary>
        /// The list is returned as a VARIANT, and its element layout is defined by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void GetStyleTypes([MarshalAs(UnmanagedType.Struct)] out object pvListOfStyleTypes);
        /// <summary>
        /// The StyleDefinition comes back as an out interface pointer rather than as a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void GetStyle([In, MarshalAs(UnmanagedType.BStr)] string bstrStyleType, [MarshalAs(UnmanagedType.Interface)] out StyleDefinition ppStyleDefinition);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
        void GetStyleDescription([In, MarshalAs(UnmanagedType.BStr)] string bstrStyleType, [MarshalAs(UnmanagedType.BStr)] out string pbstrDescription);
        /// <summary>
        /// Returns two values: a help file name as a BSTR and a 32-bit help ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetStyleHelpInformation([In, MarshalAs(UnmanagedType.BStr)] string bstrStyleType, [In, MarshalAs(UnmanagedType.BStr)] string bstrControlType, [MarshalAs(UnmanagedType.BStr)] out string pbstrHelpFileName, out int plHelpID);
    }
}
