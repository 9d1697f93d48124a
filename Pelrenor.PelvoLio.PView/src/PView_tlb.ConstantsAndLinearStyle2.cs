namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// Specifies other additional items to include in a thematic class.
    /// For example, 'default'.
    /// </summary>
    public enum AdditionalIncludeItemsConstants {
        /// <summary>
        /// Values cross the COM boundary as plain integers, so each number must stay as it is;
        /// renumbering would make stored or passed settings mean a different item.
        /// </summary>
        gmtcsIncludeNone = 0,
        gmtcsIncludeOthers = 1,
    }

    /// <summary>
    /// The possible shapes of the area feature
    /// </summary>
    public enum AreaShapeConstants {
        /// <summary>Rectangle, of the class DGMStyleLib.AreaShapeConstants</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmrssRectangle = 1,
        /// <summary>Ellipse, of the class DGMStyleLib.AreaShapeConstants</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmrssEllipse = 2,
        /// <summary>Manmade, of the class DGMStyleLib.AreaShapeConstants</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmrssManmade = 3,
        /// <summary>Lake, of the class DGMStyleLib.AreaShapeConstants</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmrssLake = 4,
        /// <summary>Natural, of the class DGMStyleLib.AreaShapeConstants</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmrssNatural = 5,
    }

    /// <summary>
    /// Specifies the type of thematic class.
    /// For example, range or unique value.
    /// </summary>
    public enum ClassTypeConstants {
        /// <summary>
        /// Numbering starts at 1, so a zero value of this enum matches no named member and should
        /// not be treated as a valid class type.
        /// </summary>
        gmtcctUniqueValue = 1,
        gmtcctRange = 2,
        gmtcctOther = 3,
    }

    /// <summary>
    /// Specifies a predefined collection of colors to be used when creating thematic classes.
    /// </summary>
    public enum ColorSchemeConstants {
        /// <summary>
        /// Numbering starts at 1, like the class type constants; the default zero value names no
        /// scheme.
        /// </summary>
        gmcsStandard = 1,
        gmcsRamp = 2,
    }

    /// <summary>
    /// This GUID is the interface identity used by QueryInterface, so changing it makes every cast
    /// to this interface fail at run time.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("20D3F100-1AA1-11D2-98EF-0060972D9DB7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface DGMLinearStyle2 : _DGMStyleBase {
        /// <summary>
        /// The style copy goes through an IDispatch by-ref argument, so the caller passes in a
        /// variable and reads the result from that same variable after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
}
