/*
 * Wraps a creatable COM style class: the runtime runs Copy on the COM object, and the class's
 * other members come from the interfaces it implements.
 */
namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// FCanCreate marks the class as creatable from its class identifier, and FHidden keeps it out
    /// of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3FD99C42-1D62-11D0-99B7-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class AnyStyleClass : _DGMAnyStyle, AnyStyle {

        /// <summary>
        /// pNewStyle is marshaled in both directions as an IDispatch pointer, so after the call the
        /// variable holds whatever object the COM side left in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
}
