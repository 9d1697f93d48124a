/*
 * COM collection of StyleDefinition objects that can be enumerated, appended to at an optional
 * position, and removed from by a VARIANT index.
 */
namespace Pelrenor.PelvoLio.PView
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(((short)(4288)))]
    [Guid("09713450-9D72-11D5-9283-0000E22B9EF0")]
    [ComImport()]
    public interface _StyleDefinitions : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator ID, and flag 64 hides it; the custom marshaler
        /// converts the native IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [DispId(((int)(-4)))]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The position is sent as a VARIANT, and Optional lets callers omit it.
        /// </summary>
        [DispId(((int)(2)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In] [MarshalAs(UnmanagedType.Interface)] StyleDefinition pStyleDefinition, [In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vBeforeIndex);
        
        /// <summary>
        /// The index travels as a VARIANT, and the call returns a StyleDefinition interface.
        /// </summary>
        [DispId(((int)(3)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StyleDefinition Remove([In] [MarshalAs(UnmanagedType.Struct)] object vIndex);
    }
}
