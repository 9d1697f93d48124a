/*
 * Declares a dual COM interface with one boolean property, IsForChildStyle, which is read and
 * written through DispId 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C89E5733-B3BA-4597-9CDB-98F11001AF63")]
    public interface IGMStyleDefinitionControl2
    {
        /// <summary>
        /// No MarshalAs is given, so COM interop uses its default for bool, VARIANT_BOOL.
        /// </summary>
        [DispId(1)]
        bool IsForChildStyle
        {
            [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
    }
}
