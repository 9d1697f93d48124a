/*
 * Wraps a creatable COM collection of color schemes. Append adds a scheme, Remove takes one out by
 * index and returns it, and GetEnumerator lets a foreach loop walk the collection. None of the
 * methods has a managed body: the runtime forwards each call to the COM object by DispId.
 */
namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// The runtime creates the COM object from this class identifier, and FCanCreate allows callers
    /// to construct the collection directly.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2924A571-365A-11D0-A5F7-080036534602")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ColorSchemesClass : _DGMColorSchemes, ColorSchemes, System.Collections.IEnumerable {

        /// <summary>
        /// The scheme is passed as an interface pointer, so it must be a COM-visible ColorScheme,
        /// such as an instance of ColorSchemeClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ColorScheme ColorScheme);

        /// <summary>
        /// index is a VARIANT, so which index types are valid is checked only by the COM object;
        /// the result comes back as a ColorScheme interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ColorScheme Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);

        /// <summary>
        /// DispId -4 is the standard new-enumerator member, and the custom marshaler wraps the
        /// returned COM enumerator as an IEnumerator for foreach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
