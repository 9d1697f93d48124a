/*
 * Wraps a creatable COM color scheme class that exposes one Colors property through a get and a
 * set accessor. Both accessors share a DispId, so the runtime routes them to the same COM
 * property, and the value crosses as a VARIANT in each direction.
 */
namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// Unlike the style classes, this class carries no FHidden flag, so it stays visible in
    /// type-library browsers while still being creatable.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8BEF86E1-366F-11D0-A5F7-080036534602")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ColorSchemeClass : _DGMColorScheme, ColorScheme {

        /// <summary>
        /// SpecialName marks this as a property getter, and it shares its DispId with set_Colors
        /// below, so the two form one Colors property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_Colors();

        /// <summary>
        /// pvsaColorScheme is passed by reference as a VARIANT, so the caller must supply a
        /// variable rather than a literal value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void set_Colors([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvsaColorScheme);
    }
}
