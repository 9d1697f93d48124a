/*
 * Wraps a creatable COM area style class; Copy has no managed body, and the runtime forwards each
 * call to the COM object by DispId.
 */
namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// The GUID selects which COM class is created, FCanCreate allows direct creation, and FHidden
    /// hides the class from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A374538D-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class AreaStyleClass : _DGMAreaStyle, AreaStyle {

        /// <summary>
        /// Because pNewStyle is passed by reference as IDispatch in both directions, the caller
        /// must read the variable again after the call to see its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
}
