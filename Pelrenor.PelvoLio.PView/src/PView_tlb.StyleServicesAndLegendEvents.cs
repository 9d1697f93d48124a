#pragma warning disable 1591

namespace Pelrenor.PelvoLio.PView
{
    
    
    /// <summary>
    /// _DGMRecordLegendEntry Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("69103C08-34E8-11D1-980C-0060972D9DB7")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMRecordLegendEntry : Pelrenor.PelvoLio.PView._DGMBaseLegendEntry
    {
        
        /// <summary>
        /// Returns both ends of the range in one call through two out doubles, so a caller writes
        /// GetDisplayScaleRange(out var min, out var max) and reads both afterwards. Nothing on
        /// this side checks that Minimum is below Maximum; whatever the COM object reports passes
        /// through unchanged. The dispatch ID is the number IDispatch callers use to reach this
        /// member, so it has to agree with the COM object's own numbering.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743830)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void GetDisplayScaleRange(out double Minimum, out double Maximum);
        
        /// <summary>
        /// Counterpart of GetDisplayScaleRange. Both values are In only and go across as plain
        /// doubles, and reading them back through GetDisplayScaleRange shows what the object holds
        /// afterwards. No ordering or range check happens before the call crosses into COM, so
        /// SetDisplayScaleRange(100, 10) reaches the object exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743831)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetDisplayScaleRange([System.Runtime.InteropServices.In()] double Minimum, [System.Runtime.InteropServices.In()] double Maximum);
        
        /// <summary>
        /// Returns its result directly as an IDispatch marshaled into a plain object, rather than
        /// through an in/out argument as the style interfaces below do. Casting the result to the
        /// interface the caller needs makes the runtime query the COM object, and the cast throws
        /// InvalidCastException if that interface is not supported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743832)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the only failure signal the caller sees is an
        /// exception built from the failing HRESULT. Where a failed load must not end the
        /// surrounding operation, the call needs its own try block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743833)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void LoadData();
        
        /// <summary>
        /// The Boolean comes back as the COM method's return value, not through an out parameter. A
        /// failure to run the check shows up as an exception rather than as false, so the caller
        /// can tell the two outcomes apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743834)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        bool ValidateSource();
    }
    
    /// <summary>
    /// _DGMRenderStyleService Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("69103C0B-34E8-11D1-980C-0060972D9DB7")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMRenderStyleService
    {
        
        /// <summary>
        /// Like EndDraw, this takes no arguments and returns nothing. The interface declaration
        /// itself does not tie it to the Draw and DrawSample calls, so any bracketing the object
        /// expects, such as one BeginDraw before a run of Draw calls and one EndDraw after, is for
        /// the caller to keep.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743824)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void BeginDraw();
        
        /// <summary>
        /// Both geometry and style travel as IDispatch typed as object, so C# type checking cannot
        /// catch a swapped pGeometry and pStyle, or an unrelated COM object passed for either. Only
        /// the COM object can check them at run time, and a rejection arrives as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743825)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void Draw([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pGeometry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle);
        
        /// <summary>
        /// The simplest of the sample-drawing calls: only the style is passed, with no shape or
        /// text argument, unlike the line, area, spatial and text variants that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743826)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void DrawSamplePoint([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle);
        
        /// <summary>
        /// enumLinearShape is an optional VARIANT typed as object. When a C# caller leaves it out,
        /// the compiler supplies Type.Missing, which the marshaler sends as the COM "parameter not
        /// found" value so the object can tell it was not supplied. Passing a value, such as an
        /// enum member, boxes it and sends it as a VARIANT of its underlying type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743827)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void DrawSampleLine([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumLinearShape);
        
        /// <summary>
        /// Same optional-VARIANT handling as DrawSampleLine, with enumAreaShape in the shape slot.
        /// DrawSampleArea(style) alone sends the style plus a not-supplied marker for the shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743828)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void DrawSampleArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAreaShape);
        
        /// <summary>
        /// The area shape comes before the linear shape, so a positional call
        /// DrawSampleAnySpatial(style, x) binds x to enumAreaShape. To pass only a linear shape,
        /// use a named argument, DrawSampleAnySpatial(style, enumLinearShape: x), and the area slot
        /// goes across as not supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743829)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void DrawSampleAnySpatial([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAreaShape, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumLinearShape);
        
        /// <summary>
        /// bstrText is declared as an optional VARIANT object rather than a BSTR string. A string
        /// argument is therefore boxed into a VARIANT carrying a BSTR, and omitting it sends the
        /// not-supplied marker rather than an empty or null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743830)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void DrawSampleText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// Dispatch IDs are looked up per interface, so the same number on _DGMRecordLegendEntry
        /// refers to a different member there. Errors raised here come back as exceptions like any
        /// other call, including when EndDraw is called from a finally block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743831)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void EndDraw();
        
        /// <summary>
        /// Returns a VARIANT marshaled to object, so the caller receives whatever managed type the
        /// marshaler maps the VARIANT's contents to, and an empty VARIANT arrives as null. Check
        /// the result with is or a cast before use. bstrText is an optional VARIANT, as in
        /// DrawSampleText. This member carries a small dispatch ID, unlike the large IDs of the
        /// drawing calls, and IDispatch callers must use exactly that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetRenderOffset([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// enumPointMode is the only required parameter typed as an enum and is passed by value as
        /// its underlying integer. The trailing bstrText stays an optional VARIANT, so
        /// AdjustScaleAndSize(style, mode) is a complete call. Nothing is returned to the managed
        /// side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void AdjustScaleAndSize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] PointModeConstants enumPointMode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// Every argument is required and In only: two int dimensions, a double, the style as
        /// IDispatch, and two strings marshaled as BSTR. A null C# string crosses as a null BSTR
        /// pointer rather than an empty string. No range checks on lWidth, lHeight or dTranslucency
        /// happen before the call reaches COM, and with no return value a failure surfaces only as
        /// an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SymbolToBitmap([System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] double dTranslucency, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEncoder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
    }
    
    /// <summary>
    /// _DGMSimpleDashedStyle Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("A3745383-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSimpleDashedStyle : Pelrenor.PelvoLio.PView._DGMStyleBase
    {
        
        /// <summary>
        /// Redeclared with the same dispatch ID as _DGMStyleBase.Copy, because a ComImport
        /// interface's vtable holds only the members it declares itself; this gives the
        /// dashed-style interface its own Copy slot. pNewStyle is in/out: the current value of the
        /// ref variable is sent, and the object the COM side writes back replaces it. For example,
        /// after object copy = null; style.Copy(ref copy); the variable copy holds whatever object
        /// the call returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMSimpleSolidFill Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("F016B912-DE4D-11CF-99AE-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSimpleSolidFill : Pelrenor.PelvoLio.PView._DGMStyleBase
    {
        
        /// <summary>
        /// Same redeclaration as the dashed style, giving the solid-fill interface its own Copy
        /// slot with dispatch ID 1610743809. It hides the inherited declaration, so calls through a
        /// _DGMSimpleSolidFill reference bind to this member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMSimpleSolidLine Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("BDBEFE92-D9BF-11CF-99AD-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSimpleSolidLine : Pelrenor.PelvoLio.PView._DGMStyleBase
    {
        
        /// <summary>
        /// Repeats Copy for the solid-line interface so its vtable has the slot. Because the
        /// argument is ref, the caller needs a writable local or field, and reads the result from
        /// that variable rather than from a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMStyleBase Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("A374538B-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMStyleBase
    {
        
        /// <summary>
        /// The root declaration that each of the five interfaces here deriving from _DGMStyleBase
        /// repeats with the same dispatch ID. Because the argument is ref, C# requires a writable
        /// variable, not a literal or property, at the call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMStyleCreationDialog Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("A3745387-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMStyleCreationDialog
    {
        
        /// <summary>
        /// Returns a plain int from the COM object with no enum attached on this side, so the
        /// meaning of each value is defined by the dialog object alone. Control returns to the
        /// caller only when the COM method returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        int DoModal();
    }
    
    /// <summary>
    /// _DGMSymbolFileService Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("F5709DD3-1420-11D1-B319-08003604E802")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSymbolFileService
    {
        
        /// <summary>
        /// The name goes across as a BSTR, and the result comes back as IDispatch in a plain
        /// object. Casting it to the style interface the caller intends to use performs a
        /// QueryInterface and throws InvalidCastException if the returned object lacks that
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSymbol([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    }
    
    /// <summary>
    /// _DGMSymbolFontStyle Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("8CBB17B0-4FB8-11D0-B2E7-08003604E802")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSymbolFontStyle : Pelrenor.PelvoLio.PView._DGMStyleBase
    {
        
        /// <summary>
        /// Redeclares Copy for the symbol-font style so this interface has its own slot for it,
        /// with the same in/out IDispatch argument as every other style Copy here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMSymbolNames Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("F5709DD4-1420-11D1-B319-08003604E802")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMSymbolNames : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Reads one name by position as a BSTR string. The declaration fixes no index base or
        /// bounds, so an out-of-range index is handled however the COM object handles it, arriving
        /// here as an exception if it returns a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Item([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Dispatch ID -4 is the standard COM enumerator ID. The custom marshaler wraps the
        /// object's IEnumVARIANT in an IEnumerator, which lets foreach work over a _DGMSymbolNames
        /// through its IEnumerable base. IEnumerator.Current is object, so foreach (string name in
        /// names) inserts a cast for each element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// _DGMTextStyle Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("9A593011-30DC-11D0-99B8-08003601E42C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMTextStyle : Pelrenor.PelvoLio.PView._DGMStyleBase
    {
        
        /// <summary>
        /// Redeclares Copy for the text style with the same dispatch ID and in/out IDispatch
        /// argument, so calls through a _DGMTextStyle reference use this interface's own slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    /// <summary>
    /// _DGMThematicClassificationService Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("74B21E22-3CC0-45EC-90BC-636E9F6097EE")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _DGMThematicClassificationService
    {
        
        /// <summary>
        /// Unlike the three calls below, which hand a collection out, this one receives a
        /// collection as In-only IDispatch and returns nothing to the managed side. Any rejection
        /// of the collection arrives as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void ClassifyLegendEntry([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
        
        /// <summary>
        /// ppCollection is an out parameter placed before eight optional VARIANT arguments, so C#
        /// needs it explicitly while the rest may be omitted. CreateRangeClasses(out var classes,
        /// lNumberOfClasses: 5) boxes 5 as a 32-bit integer VARIANT and sends the other seven as
        /// not supplied. Positions differ from CreateUniqueValueClasses: the third argument here is
        /// lNumberOfClasses, but there it is enumAdditionalIncludedItems, so named arguments avoid
        /// misbinding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void CreateRangeClasses([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppCollection, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumClassificationTechnique, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object lNumberOfClasses, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAdditionalIncludedItems, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vMinValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vMaxValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objColorSchemes, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColorSchemeIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumSortOrder);
        
        /// <summary>
        /// Shares the out-first, optional-VARIANT layout of CreateRangeClasses, with five optional
        /// arguments and no class count or minimum and maximum values. CreateUniqueValueClasses(out
        /// var classes) on its own sends five not-supplied markers, letting the COM object see that
        /// none was given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void CreateUniqueValueClasses([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppCollection, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumClassificationTechnique, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAdditionalIncludedItems, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objColorSchemes, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColorSchemeIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumSortOrder);
        
        /// <summary>
        /// The only argument is out, so ppCollection receives whatever object the COM side assigns.
        /// A null interface pointer arrives as null in a plain object, so check for null before
        /// casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void GetLegendEntryClasses([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppCollection);
    }
    
    /// <summary>
    /// _ILegendEvents Interface
    /// </summary>
    [System.Runtime.InteropServices.Guid("CF011968-1083-4ADD-8814-B77F430F0C25")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ILegendEvents
    {
        
        /// <summary>
        /// A sink implementing this interface must assign pvbCancel on every path, since C#
        /// requires out parameters to be set before returning; the value is handed back to the
        /// event source. The entry and collection arrive as typed LegendEntry and LegendEntries
        /// interfaces rather than IDispatch, and lIndex gives a position as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeLegendEntryAppend([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, out bool pvbCancel);
        
        /// <summary>
        /// Receives only the entry and an In Boolean, vbCancelled, with no collection or index,
        /// unlike the After calls for move and remove. Nothing flows back through its parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterLegendEntryAppend([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] bool vbCancelled);
        
        /// <summary>
        /// Same parameter shape as BeforeLegendEntryAppend (entry, collection, int index and an out
        /// Boolean), so handlers for both can share the same parameter-handling code, and pvbCancel
        /// must again be assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeLegendEntryMove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, out bool pvbCancel);
        
        /// <summary>
        /// Carries the entry, collection and index plus the vbCancel flag, all In. The handler only
        /// observes and cannot pass anything back to the event source through this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterLegendEntryMove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] bool vbCancel);
        
        /// <summary>
        /// Gets only the entry, with no collection or index, while AfterLegendEntryRemove gets all
        /// three. A handler that needs the position when deciding pvbCancel must obtain it some
        /// other way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeLegendEntryRemove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, out bool pvbCancel);
        
        /// <summary>
        /// Supplies the collection and index that the Before call lacked, together with vbCancel as
        /// In. All parameters are In, so the handler reports nothing back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterLegendEntryRemove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] bool vbCancel);
        
        /// <summary>
        /// shChangeType is a 16-bit short with no enum attached in this document, so handlers
        /// compare it against whatever values the event source defines. pvbCancel must be assigned,
        /// as in the other Before calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeLegendEntryChange([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] short shChangeType, out bool pvbCancel);
        
        /// <summary>
        /// Repeats the entry and a shChangeType value along with the In vbCancel flag, so a handler
        /// can record the kind of change and the flag in one place without keeping state from the
        /// Before call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterLegendEntryChange([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] short shChangeType, [System.Runtime.InteropServices.In()] bool vbCancel);
        
        /// <summary>
        /// Legend-wide counterpart of BeforeLegendEntryChange: no entry argument, just the short
        /// change type and the out flag the handler must set before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeLegendChange([System.Runtime.InteropServices.In()] short shChangeType, out bool pvbCancel);
        
        /// <summary>
        /// Ends the legend-level pair with the change type and the In flag, and returns nothing.
        /// The delegate _ILegendEvents_AfterLegendChangeEventHandler has the same parameter list,
        /// so a handler method written for the delegate also matches this member's signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterLegendChange([System.Runtime.InteropServices.In()] short shChangeType, [System.Runtime.InteropServices.In()] bool vbCancel);
    }
    
    /// <summary>
    /// _ILegendEvents_AfterLegendChangeEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_AfterLegendChangeEventHandler([System.Runtime.InteropServices.In()] short shChangeType, [System.Runtime.InteropServices.In()] bool vbCancel);
    
    /// <summary>
    /// _ILegendEvents_AfterLegendEntryAppendEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_AfterLegendEntryAppendEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] bool vbCancelled);
    
    /// <summary>
    /// _ILegendEvents_AfterLegendEntryChangeEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_AfterLegendEntryChangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] short shChangeType, [System.Runtime.InteropServices.In()] bool vbCancel);
    
    /// <summary>
    /// _ILegendEvents_AfterLegendEntryMoveEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_AfterLegendEntryMoveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] bool vbCancel);
    
    /// <summary>
    /// _ILegendEvents_AfterLegendEntryRemoveEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_AfterLegendEntryRemoveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] bool vbCancel);
    
    /// <summary>
    /// _ILegendEvents_BeforeLegendChangeEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_BeforeLegendChangeEventHandler([System.Runtime.InteropServices.In()] short shChangeType, out bool pvbCancel);
    
    /// <summary>
    /// _ILegendEvents_BeforeLegendEntryAppendEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_BeforeLegendEntryAppendEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, out bool pvbCancel);
    
    /// <summary>
    /// _ILegendEvents_BeforeLegendEntryChangeEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_BeforeLegendEntryChangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] short shChangeType, out bool pvbCancel);
    
    /// <summary>
    /// _ILegendEvents_BeforeLegendEntryMoveEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILegendEvents_BeforeLegendEntryMoveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntry pobjLegendEntry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Pelrenor.PelvoLio.PView.LegendEntries pobjLegendEntries, [System.Runtime.InteropServices.In()] int lIndex, out bool pvbCancel);
}
#pragma warning restore 1591
