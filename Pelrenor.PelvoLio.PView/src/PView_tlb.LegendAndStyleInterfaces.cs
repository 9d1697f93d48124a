/*
 * Declares managed views of COM dual interfaces for color schemes, legends, legend entries, a set
 * of displayed objects, and several drawing styles, so .NET code can call a COM library through
 * the runtime's interop layer. Each interface carries ComImport and a Guid that identify the COM
 * interface, and every member is marked InternalCall/Runtime, so the runtime supplies the body and
 * forwards the call to the underlying COM object. Parameters typed object travel as VARIANT or
 * IDispatch according to their MarshalAs attributes, and several methods return other interface
 * types declared in this namespace. The collection interfaces extend IEnumerable and map DispId -4
 * to GetEnumerator, so foreach walks the COM enumerator. Declaration order fixes each interface's
 * vtable layout, so members must not be reordered or removed.
 */
namespace Pelrenor.PelvoLio.PView
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    #pragma warning disable 1591
    
    /// <summary>
    /// Exposes a single Colors value through an explicit get/set method pair instead of a C#
    /// property. FHidden keeps the interface out of type-library browsers, and FNonExtensible means
    /// no members can be added at run time through IDispatch.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("8BEF86E0-366F-11D0-A5F7-080036534602")]
    public interface _DGMColorScheme
    {
        /// <summary>
        /// SpecialName, the get_ prefix and the DispId shared with set_Colors make this the
        /// property-get half of one COM property. The value comes back wrapped as a VARIANT, so
        /// callers receive an untyped object.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Colors();
        /// <summary>
        /// Property-put half of Colors. It takes the value by reference as a VARIANT, but the
        /// parameter is marked In, so the marshaler copies it toward the callee only.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        void set_Colors([In, MarshalAs(UnmanagedType.Struct)] ref object pvsaColorScheme);
    }
    /// <summary>
    /// Color-scheme collection. Append and Remove edit it, and IEnumerable lets foreach iterate it.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2924A570-365A-11D0-A5F7-080036534602")]
    public interface _DGMColorSchemes : IEnumerable
    {
        /// <summary>
        /// The scheme is marshaled as a plain interface pointer (UnmanagedType.Interface) rather
        /// than IDispatch. A failing HRESULT from this or any other member here surfaces as an
        /// exception, because no member uses PreserveSig.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] ColorScheme ColorScheme);
        /// <summary>
        /// The index crosses as a VARIANT, so a number or any other VARIANT-compatible value can be
        /// passed unchanged. The removed scheme is returned typed, as a ColorScheme interface
        /// pointer.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorScheme Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT
        /// returned by COM in a managed IEnumerator. The assembly named in MarshalType must be
        /// loadable at run time, or enumeration fails.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Set of displayed objects with membership, extent and view operations. Unlike the other
    /// interfaces in this file, its DispIds are small integers and its enumerator is marked
    /// restricted rather than hidden.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("27D11EC1-C876-11CF-AF3A-08003601DC84")]
    public interface _DGMDisplayedObjects : IEnumerable
    {
        /// <summary>
        /// The color is passed by value as a raw 32-bit integer. No conversion to a managed color
        /// type takes place.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDisplayColor([In] int displayColor);
        /// <summary>
        /// The index is a VARIANT, and the element is returned as IDispatch, so the result is typed
        /// object and must be cast or late-bound before use.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// The object is passed as IDispatch, so any COM-visible object can be supplied. Nothing on
        /// the managed side restricts its type.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        /// <summary>
        /// Takes its argument in the same IDispatch form as Add.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        /// <summary>
        /// Takes no arguments and returns nothing. Only a failing HRESULT reports a problem.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// The answer comes back through the out parameter pMember, not as a return value, so
        /// callers must declare a bool variable to receive it.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsMember([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, out bool pMember);
        /// <summary>
        /// Returns two three-coordinate points through six out doubles in the order x1, y1, z1, x2,
        /// y2, z2. Callers must supply all six variables.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetRange(out double x1, out double y1, out double z1, out double x2, out double y2, out double z2);
        /// <summary>
        /// The view is passed as untyped IDispatch.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetObjectView([In, MarshalAs(UnmanagedType.IDispatch)] object PView);
        /// <summary>
        /// FRestricted marks the enumerator as not meant for macro-language callers, but managed
        /// foreach still reaches it through IEnumerable and the same custom marshaler.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Legend interface with a copy operation and two parameterless operations that are hidden from
    /// type-library browsers.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("C78A2621-9165-11CF-BED2-08003601E3E7")]
    public interface _DGMLegend
    {
        /// <summary>
        /// The copy is returned as a typed Legend interface pointer, not as IDispatch.
        /// </summary>
        [DispId(0x60020017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Legend Copy();
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure arrives as an exception translated
        /// from the HRESULT.
        /// </summary>
        [DispId(0x60020018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Fit();
        /// <summary>
        /// Same shape as Fit: no arguments, no result, and hidden from browsers.
        /// </summary>
        [DispId(0x60020019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Refresh();
    }
    /// <summary>
    /// Legend-entry collection in which entries are placed relative to existing positions.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("45BC1730-92F0-11CF-BED2-08003601E3E7")]
    public interface _DGMLegendEntries : IEnumerable
    {
        /// <summary>
        /// BeforeIndex and AfterIndex are optional VARIANTs. A C# caller may omit either one, and
        /// the runtime then passes Type.Missing, which reaches COM as a missing-parameter VARIANT.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object LegendEntry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BeforeIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AfterIndex);
        /// <summary>
        /// Uses the same optional BeforeIndex/AfterIndex pair as Append, with the entry passed as
        /// IDispatch.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In, MarshalAs(UnmanagedType.IDispatch)] object LegendEntry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BeforeIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AfterIndex);
        /// <summary>
        /// Unlike Remove on the scheme and legend collections, this one returns untyped IDispatch,
        /// so callers must cast the removed entry.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Hidden DISPID_NEWENUM enumerator, bridged to IEnumerator by the same custom marshaler.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Legend-entry interface: scale-range accessors, three copy variants, a hidden source check
    /// and a data-load call.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("A11A41D3-2689-449C-941F-D6751B4538FC")]
    public interface _DGMLegendEntry
    {
        /// <summary>
        /// Both bounds are returned together through out doubles in a single COM call.
        /// </summary>
        [DispId(0x6002001F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDisplayScaleRange(out double Minimum, out double Maximum);
        /// <summary>
        /// Both bounds are passed by value in one call, so they are always set as a pair.
        /// </summary>
        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDisplayScaleRange([In] double Minimum, [In] double Maximum);
        /// <summary>
        /// Copy returns untyped IDispatch, while DisplayCopy and GroupCopy return LegendEntry
        /// interface pointers. A caller of Copy therefore has to cast the result itself.
        /// </summary>
        [DispId(0x60020021)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        /// <summary>
        /// The result is marshaled as a typed LegendEntry interface pointer.
        /// </summary>
        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LegendEntry DisplayCopy();
        /// <summary>
        /// Same marshaling as DisplayCopy, under its own DispId.
        /// </summary>
        [DispId(0x60020023)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LegendEntry GroupCopy();
        /// <summary>
        /// Hidden from browsers. Its boolean result comes back as the method's return value.
        /// </summary>
        [DispId(0x60020024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool ValidateSource();
        /// <summary>
        /// vbForceLoad is an optional VARIANT. Omitting it passes Type.Missing.
        /// </summary>
        [DispId(0x60020025)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadData([In, Optional, MarshalAs(UnmanagedType.Struct)] object vbForceLoad);
    }
    /// <summary>
    /// Bitmap style. Derives from _DGMStyleBase and declares only Copy.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("A3745381-E404-11CF-99AF-08003601E42C")]
    public interface _DGMBitmapStyle : _DGMStyleBase
    {
        /// <summary>
        /// pNewStyle is passed by reference in both directions (In, Out), so callers pass a
        /// variable and read the copied style from it afterwards as an IDispatch object.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    /// <summary>
    /// Legend collection with typed Append and Remove and an enumerator.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("440A15E1-BA5B-11CF-BEFF-08003601E3E7")]
    public interface _DGMLegends : IEnumerable
    {
        /// <summary>
        /// The legend is marshaled as a typed interface pointer.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] Legend Legend);
        /// <summary>
        /// The index is a VARIANT, and the removed legend is returned as a typed Legend.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Legend Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Hidden DISPID_NEWENUM enumerator, bridged to IEnumerator by the custom marshaler.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Linear style. Unlike the other style interfaces here, it declares StyleClass and Copy
    /// itself, followed by read-write line properties and a read-only Type name.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("A3745389-E404-11CF-99AF-08003601E42C")]
    public interface _DGMLinearStyle : _DGMStyleBase
    {
        /// <summary>
        /// Read-only. It has a getter and no setter, so assigning it from C# does not compile.
        /// </summary>
        [DispId(0x60020000)]
        short StyleClass
        {
            [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Same by-reference IDispatch copy pattern as the other style interfaces.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
        /// <summary>
        /// Each read-write property gives its getter and setter the same DispId. COM tells them
        /// apart by invoke kind (property get versus property put), not by separate ids.
        /// </summary>
        [DispId(0x60030000)]
        short LineStyle
        {
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // The setter's value parameter is marked In, so it is marshaled only toward the COM
            // object.
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// The color is carried as a raw 32-bit int with no managed conversion.
        /// </summary>
        [DispId(0x60030002)]
        int Color
        {
            [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// The width is a double. Nothing on the managed side checks its range.
        /// </summary>
        [DispId(0x60030004)]
        double Width
        {
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// ForeStyle/BackStyle, ForeColor/BackColor and ForeWidth/BackWidth form parallel pairs
        /// that use the same types as LineStyle (short), Color (int) and Width (double).
        /// </summary>
        [DispId(0x60030006)]
        short ForeStyle
        {
            [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60030008)]
        short BackStyle
        {
            [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Uses the int color representation, as Color does.
        /// </summary>
        [DispId(0x6003000A)]
        int ForeColor
        {
            [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x6003000C)]
        int BackColor
        {
            [DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// A double, like Width.
        /// </summary>
        [DispId(0x6003000E)]
        double ForeWidth
        {
            [DispId(0x6003000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6003000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(0x60030010)]
        double BackWidth
        {
            [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// A short value passed through unchanged.
        /// </summary>
        [DispId(0x60030012)]
        short Mode
        {
            [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Also a short passed through unchanged.
        /// </summary>
        [DispId(0x60030014)]
        short StyleUnits
        {
            [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only string property. It has no setter.
        /// </summary>
        [DispId(0x60030016)]
        string Type
        {
            // The BSTR returned by COM is converted to a managed string by the BStr marshaling.
            [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    /// <summary>
    /// Multi-style holding two styles that are set and read together.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1FA37042-E0B5-11CF-99AE-08003601E42C")]
    public interface _DGMMultiStyle : _DGMStyleBase
    {
        /// <summary>
        /// Same by-reference IDispatch copy pattern as the other style interfaces.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
        /// <summary>
        /// Both styles are supplied in one call as IDispatch, so neither can be changed separately
        /// through this interface.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetStyles([In, MarshalAs(UnmanagedType.IDispatch)] object ForeStyle, [In, MarshalAs(UnmanagedType.IDispatch)] object BackStyle);
        /// <summary>
        /// Both styles come back through out IDispatch parameters and must be cast by the caller.
        /// </summary>
        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetStyles([MarshalAs(UnmanagedType.IDispatch)] out object pForeStyle, [MarshalAs(UnmanagedType.IDispatch)] out object pBackStyle);
    }
    /// <summary>
    /// General object interface. It is the only interface in this file without FHidden, so it
    /// appears in type-library browsers.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("5B348313-B0EB-11CF-99A2-08003601E42C")]
    public interface _DGMObject
    {
        /// <summary>
        /// Compares with another object passed as IDispatch and returns the boolean result
        /// directly.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsEqual([In, MarshalAs(UnmanagedType.IDispatch)] object Object);
    }
    /// <summary>
    /// Patterned area style. Adds only Copy to its base interface.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("BAF575D2-352C-11D1-B322-08003604E802")]
    public interface _DGMPatternedAreaStyle : _DGMStyleBase
    {
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    /// <summary>
    /// Patterned linear style. Adds only Copy.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("BAF575D0-352C-11D1-B322-08003604E802")]
    public interface _DGMPatternedLinearStyle : _DGMStyleBase
    {
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    /// <summary>
    /// Point style. Adds only Copy.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3FD99C45-1D62-11D0-99B7-08003601E42C")]
    public interface _DGMPointStyle : _DGMStyleBase
    {
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    /// <summary>
    /// Point symbol style. Adds only Copy.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("8CBB17B2-4FB8-11D0-B2E7-08003604E802")]
    public interface _DGMPointSymbolStyle : _DGMStyleBase
    {
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    /// <summary>
    /// Handle style. Adds only Copy.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3FD99C47-1D62-11D0-99B7-08003601E42C")]
    public interface _DGMHandleStyle : _DGMStyleBase
    {
        /// <summary>
        /// The copy arrives in the by-reference pNewStyle argument, as with the other styles.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    #pragma warning restore 1591
}
