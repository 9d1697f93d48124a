/*
 * Declares .NET bindings for COM objects and constants of a map view component. The bindings cover
 * string keys for legend entry properties, integer enumerations for legend and style settings, and
 * runtime-callable wrapper classes for legends, located objects, styles and two services. Each
 * ComImport class creates its COM object from the class's Guid when constructed with new. Every
 * extern method is a stub that the interop runtime routes to that object, so no managed state is
 * kept here. Callers work either through these classes or through the interfaces they implement,
 * and some members are reachable only through an interface.
 */
namespace Pelrenor.PelvoLio.PView
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Abstract holder of string constants; it is never instantiated, and because the fields are
    /// const, their text is compiled into calling code, so a changed value only takes effect once
    /// callers are rebuilt.
    /// </summary>
    [Guid("F1E87489-D655-4404-82F6-C1EE9E868A7B")]
    public abstract class LegendEntryPropertyConstants
    {
        /// <summary>
        /// The BStr marshaling marks each value as a COM BSTR, and FHidden keeps these eighteen
        /// entries out of type library browsers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyAssignColors = "AssignColors";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyAssignScale = "AssignScale";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyAssignSizeOrWidth = "AssignSizeOrWidth";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyAssignTransluency = "AssignTransluency";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyAttributeField = "Thematic Attribute Field";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyClass = "Class";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyClassType = "Class Type";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyColorSchemeName = "ColorSchemeName";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyDisplayVisible = "DisplayVisible";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyGroupVisible = "GroupVisible";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyLegendEntryType = "LegendEntryType";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMaximumScale = "Maximum Scale";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMaximumTransluency = "Maximum Transluency";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMaximumWeight = "Maximum Weight";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMinimumScale = "Minimum Scale";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMinimumTransluency = "Minimum Transluency";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyMinimumWeight = "Minimum Weight";
        [MarshalAs(UnmanagedType.BStr), TypeLibVar(TypeLibVarFlags.FHidden)]
        public const string gmlePropertyTitle = "Title";
        /// <summary>
        /// Unlike the eighteen entries above, these last three carry no FHidden flag, so they stay
        /// visible in type library browsers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public const string gmlePropertyValueRange = "Range Thematic";
        [MarshalAs(UnmanagedType.BStr)]
        public const string gmlePropertyValueStandard = "Standard";
        [MarshalAs(UnmanagedType.BStr)]
        public const string gmlePropertyValueUniqueValue = "Unique Value Thematic";
    }

    /// <summary>
    /// The value 3 for All equals the bitwise OR of Render (1) and GUI (2), although the enum has
    /// no Flags attribute and no other combinations are named.
    /// </summary>
    public enum LegendEntryPurposeConstants
    {
        gmlePurposeAll = 3,
        gmlePurposeGUI = 2,
        gmlePurposeRender = 1
    }

    /// <summary>
    /// Members are declared out of numeric order; only the integer values 1 to 5 cross to COM, so
    /// reordering lines is harmless but renumbering is not.
    /// </summary>
    public enum LegendEntryStatusConstants
    {
        gmlEntryDataLoaded = 1,
        gmlEntryDataNotLoaded = 2,
        gmlEntryInvalid = 4,
        gmlEntryRecordsetClosed = 3,
        gmlEntryValid = 5
    }

    /// <summary>
    /// Only the values 1 and 3 are defined; no member uses 2.
    /// </summary>
    public enum LegendEntryStyleScalingConstants
    {
        gmleStyleScalingPaper = 1,
        gmleStyleScalingView = 3
    }

    /// <summary>
    /// Wrapper for a legend service object that is hidden from type library browsers but still
    /// creatable; both methods return their results only through out parameters, and a failure
    /// reported by the COM object surfaces as a COMException.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), Guid("55D1D554-88A2-4143-98E7-1B2036612057"), ClassInterface(ClassInterfaceType.None)]
    public class LegendServiceClass : ILegendService, LegendService
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
        public virtual extern void GetLegendEntryInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrLegendEntryType, [MarshalAs(UnmanagedType.BStr)] out string pbstrDescription, [MarshalAs(UnmanagedType.BStr)] out string pbstrProgID, out int lGeometryTypes, [MarshalAs(UnmanagedType.BStr)] out string pbstrSmall, [MarshalAs(UnmanagedType.BStr)] out string pbstrMedium, [MarshalAs(UnmanagedType.BStr)] out string pbstrLarge, [MarshalAs(UnmanagedType.BStr)] out string pbstrMain, [MarshalAs(UnmanagedType.BStr)] out string pbstrPath, [MarshalAs(UnmanagedType.BStr)] out string pbstrConnectionTypes);

        /// <summary>
        /// The list arrives as a VARIANT boxed into object, so the caller must check its runtime
        /// type, such as an array, before reading entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1)]
        public virtual extern void GetLegendEntryTypes([MarshalAs(UnmanagedType.Struct)] out object pvListOfLegendEntryTypes);
    }

    /// <summary>
    /// Wrapper for a legend collection; implementing IEnumerable lets foreach walk it through
    /// GetEnumerator.
    /// </summary>
    [ComImport, Guid("440A15E0-BA5B-11CF-BEFF-08003601E3E7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LegendsClass : _DGMLegends, Legends, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] Legend Legend);
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id, and the custom marshaler turns the
        /// object's IEnumVARIANT into a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The index travels as a VARIANT, so which kinds of key are accepted is decided by the COM
        /// object; the removed legend is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Legend Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// All three members are hidden from type library browsers; only the integers 1 to 3 cross to
    /// COM.
    /// </summary>
    public enum LinearShapeConstants
    {
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        gmrssCurve = 2,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        gmrssHorizontal = 1,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        gmrssZigZag = 3
    }

    /// <summary>
    /// DefaultMember("Item") makes Item the default member for late-bound callers. Each operation
    /// appears twice: once as a public member and once as an explicit DGMLocatedObjectsCollection
    /// member marked PreserveSig. Count and MaxNumOfObjects exist only in the explicit form, so
    /// reading them needs a cast to that interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item"), Guid("228F0586-9EC6-11CF-9E47-08003601E012"), ClassInterface(ClassInterfaceType.None)]
    public class LocatedObjectsCollectionClass : IGMLocatedObjectsCollection, LocatedObjectsCollection, DGMLocatedObjectsCollection
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// Removes every entry from the collection held by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// Objects are passed as IDispatch, so the argument must be a COM-visible object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// Like LegendsClass, the enumerator is adapted from IEnumVARIANT by the custom marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns whether the given IDispatch object is in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsMember([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// PreserveSig on these explicit members stops the runtime from turning an HRESULT into an
        /// exception, unlike the public members, which throw on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object DGMLocatedObjectsCollection.Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// The index is a VARIANT, so the accepted key kinds depend on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// Explicit forms of Add, Delete and Clear, reached only through a
        /// DGMLocatedObjectsCollection reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void DGMLocatedObjectsCollection.Add([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void DGMLocatedObjectsCollection.Delete([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void DGMLocatedObjectsCollection.Clear();

        /// <summary>
        /// Explicit form of IsMember, with the same PreserveSig behaviour as the other explicit
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool DGMLocatedObjectsCollection.IsMember([In, MarshalAs(UnmanagedType.IDispatch)] object pObject);

        /// <summary>
        /// Same custom marshaler as the public GetEnumerator, reached only through the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator DGMLocatedObjectsCollection.GetEnumerator();

        // Properties
        extern int DGMLocatedObjectsCollection.Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The only settable property here, with both accessors marked PreserveSig.
        /// </summary>
        extern int DGMLocatedObjectsCollection.MaxNumOfObjects { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Wrapper for a composite style holding a fore and a back style, both passed as IDispatch
    /// objects.
    /// </summary>
    [ComImport, Guid("1FA37041-E0B5-11CF-99AE-08003601E42C"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public class MultiStyleClass : _DGMMultiStyle, MultiStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
        /// <summary>
        /// Both styles come back through out parameters in one call; the order matches SetStyles,
        /// fore then back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void GetStyles([MarshalAs(UnmanagedType.IDispatch)] out object pForeStyle, [MarshalAs(UnmanagedType.IDispatch)] out object pBackStyle);
        /// <summary>
        /// Sets the fore and back styles together in one call, fore first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern void SetStyles([In, MarshalAs(UnmanagedType.IDispatch)] object ForeStyle, [In, MarshalAs(UnmanagedType.IDispatch)] object BackStyle);
    }

    /// <summary>
    /// Each of the four single-style wrappers below exposes only Copy, with the same DispId
    /// 0x60020001, so a late-bound call to Copy resolves the same way on every one of them.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4B905432-3120-11D1-B320-08003604E802"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class PatternedAreaStyleClass : _DGMPatternedAreaStyle, PatternedAreaStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }

    /// <summary>
    /// The reference passed to Copy is marked In and Out, so after the call the caller's variable
    /// holds whatever object the COM side leaves in it.
    /// </summary>
    [ComImport, Guid("8CBB17B5-4FB8-11D0-B2E7-08003604E802"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public class PatternedLinearStyleClass : _DGMPatternedLinearStyle, PatternedLinearStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }

    /// <summary>
    /// Both members are hidden from type library browsers; only the integers 1 and 2 cross to COM.
    /// </summary>
    public enum PointModeConstants
    {
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        gmrssExpandKeyToStyle = 2,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        gmrssReduceStyleToKey = 1
    }

    /// <summary>
    /// Point style wrapper whose Copy works as in the other style classes.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), Guid("3FD99C46-1D62-11D0-99B7-08003601E42C"), ClassInterface(ClassInterfaceType.None)]
    public class PointStyleClass : _DGMPointStyle, PointStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }

    /// <summary>
    /// Point symbol style wrapper whose Copy works as in the other style classes.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8CBB17B3-4FB8-11D0-B2E7-08003604E802"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class PointSymbolStyleClass : _DGMPointSymbolStyle, PointSymbolStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }

    /// <summary>
    /// Execute takes no arguments and returns nothing; a failure reported by the COM object
    /// surfaces as a COMException.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("ABD444E1-7830-4D18-9AE0-F474ADDB2152"), ClassInterface(ClassInterfaceType.None)]
    public class PublishToCanvasServiceClass : IPublishToCanvasService, PublishToCanvasService
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Execute();
    }

    /// <summary>
    /// Members are listed alphabetically, not by value; the values 1 to 4 are what cross to COM.
    /// </summary>
    public enum RangeClassificationTechniqueConstants
    {
        gmtcsClassifyByCustomEqualRange = 4,
        gmtcsClassifyByEqualCount = 1,
        gmtcsClassifyByEqualRange = 2,
        gmtcsClassifyByStandardDeviation = 3
    }
}
