/*
 * Declares COM interop types through which managed code calls a native automation server. The
 * classes and interfaces carry no managed logic: every member is an extern stub or an interface
 * slot, and the runtime routes each call to the COM object by its interface layout or DispId. The
 * enums and delegates describe values and event handler shapes that those calls and events use.
 * Signatures, attribute order and DispIds must match the server's type library, or calls bind to
 * the wrong member or fail at run time.
 */
namespace Pelrenor.PelvoLio.PClient
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Item") together with DispId(0) on Item makes Item the default member, so
    /// late-bound callers can index the collection directly. ClassInterface None means the class
    /// exposes only the implemented interfaces, not a generated class interface.
    /// </summary>
    [Guid("7EAFFB71-35E3-11D0-A1C4-08003601D502"), ClassInterface(ClassInterfaceType.None), ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SpatialFiltersClass : DGMSpatialFilters, SpatialFilters, IEnumerable
    {
        /// <summary>
        /// InternalCall externs have no managed body; the runtime forwards the call to the COM
        /// object, and any HRESULT failure comes back as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SpatialFilter Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The index is marshaled as a VARIANT (UnmanagedType.Struct), so the caller picks its type
        /// at run time; which types the server accepts is not fixed by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SpatialFilter Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Delete returns nothing, while Remove below takes the same VARIANT index and returns a
        /// SpatialFilter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach work over the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Append takes an existing SpatialFilter object, whereas Add above takes only a name
        /// string and returns a SpatialFilter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] SpatialFilter SpatialFilter);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SpatialFilter Remove([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// Creatable coclass wrapper whose three methods share a pattern: the range count goes in and
    /// out by ref, and the min, max and count results come back as out VARIANTs.
    /// </summary>
    [Guid("37DA93B1-8BFD-11CF-B970-08003601BCB7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class StatisticsServiceClass : _DGMStatisticsService, StatisticsService
    {
        /// <summary>
        /// psNumberOfRanges is a 16-bit in/out value, so the server may change the requested count.
        /// Callers should read it back before reading pvMin, pvMax and pvCount. The shape of those
        /// objects is not fixed by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        public virtual extern void RangesByEqualCount([In, Out] ref short psNumberOfRanges, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMin, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMax, [Out, MarshalAs(UnmanagedType.Struct)] out object pvCount);
        /// <summary>
        /// Differs from the other two methods only by the added vStartValue and vEndValue inputs,
        /// each passed in as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        public virtual extern void RangesByEqualRange([In, Out] ref short psNumberOfRanges, [In, MarshalAs(UnmanagedType.Struct)] object vStartValue, [In, MarshalAs(UnmanagedType.Struct)] object vEndValue, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMin, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMax, [Out, MarshalAs(UnmanagedType.Struct)] out object pvCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        public virtual extern void RangesByStandardDeviation([In, Out] ref short psNumberOfRanges, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMin, [Out, MarshalAs(UnmanagedType.Struct)] out object pvMax, [Out, MarshalAs(UnmanagedType.Struct)] out object pvCount);
    }

    /// <summary>
    /// No explicit values are given, so gmtdToServer is 0 and gmtdFromServer is 1.
    /// </summary>
    [Guid("80420DD0-F536-11CF-A1AB-08003601D502")]
    public enum TransformDirectionConstants
    {
        gmtdToServer,
        gmtdFromServer
    }

    /// <summary>
    /// Dual interface: calls may bind through the vtable or through IDispatch, so both member order
    /// and DispIds matter.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden), Guid("FD262CA1-E5B8-11CF-BBA9-080036B51902"), ComImport]
    public interface UDTService
    {
        [DispId(1)]
        void Copy([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);
        [DispId(2)]
        void Cut([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);
        [DispId(3)]
        void Paste([In, MarshalAs(UnmanagedType.IDispatch)] object pDataView);
        [DispId(4)]
        void SnapShot([In, MarshalAs(UnmanagedType.IDispatch)] object pView);
        /// <summary>
        /// ScaleFactor is passed by value as a double.
        /// </summary>
        [DispId(5)]
        void RenderBitmap([In, MarshalAs(UnmanagedType.IDispatch)] object pMapView, [In] double ScaleFactor);
        /// <summary>
        /// DispId 6 is skipped, so this method is 7. The optional VARIANT parameters can be omitted
        /// from C#, and the compiler then passes Type.Missing for each one.
        /// </summary>
        [DispId(7)]
        void SnapShotWithMarginalia([In, MarshalAs(UnmanagedType.IDispatch)] object pView, [In, Optional, MarshalAs(UnmanagedType.Struct)] object scaleBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object northArrow, [In, Optional, MarshalAs(UnmanagedType.Struct)] object legendView);
    }

    /// <summary>
    /// Values are explicit and listed out of order; no member is 0, so default(ZValueConstants) is
    /// not a named value.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("09713487-9D72-11D5-9283-0000E22B9EF0")]
    public enum ZValueConstants
    {
        gmgesCalculateDeltaZ = 2,
        gmgesIgnoreZ = 1
    }

    /// <summary>
    /// DispIds are sparse (1–4, 9, 15), so late-bound callers must use these exact ids rather than
    /// positions.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("45521CB0-8440-11D0-A742-08003601E049"), ComImport]
    public interface _DDocSelectedObjects
    {
        [DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        [DispId(2)]
        void Remove([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        [DispId(3)]
        void Clear();
        /// <summary>
        /// Returns the element as a plain IDispatch object; callers cast it to the interface they
        /// need.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        [DispId(9)]
        bool IsMember([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        /// <summary>
        /// Unlike the other members, this takes a typed GRecordset interface rather than an
        /// IDispatch object.
        /// </summary>
        [DispId(15)]
        void AddRecordsetObject([In, MarshalAs(UnmanagedType.Interface)] GRecordset pRecordset);
    }

    /// <summary>
    /// Source interface for selection-change events: each change has a plain notice, a Before event
    /// and an After event.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden), Guid("5B0B2ACC-34B2-4B9F-B1DD-C0FC3567BD81"), ComImport]
    public interface _DDocSelectedObjectsEvents
    {
        void AddObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        void RemoveObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);
        void ClearObjects();
        /// <summary>
        /// The After events receive the cancel flag by value, so a handler can read it but cannot
        /// change the outcome.
        /// </summary>
        void AfterAddObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, [In] bool vbCancel);
        void AfterRemoveObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, [In] bool vbCancel);
        void AfterClearObjects([In] bool vbCancel);
        /// <summary>
        /// The Before events take pvbCancel by ref; a handler must assign it, and true
        /// asks the server to cancel the change.
        /// </summary>
        void BeforeAddObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, ref bool pvbCancel);
        void BeforeRemoveObject([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, ref bool pvbCancel);
        void BeforeClearObjects(ref bool pvbCancel);
        /// <summary>
        /// Hidden placeholder event.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _stubevent();
    }

    /// <summary>
    /// Each delegate below mirrors one event of _DDocSelectedObjectsEvents parameter for parameter.
    /// ComVisible(false) keeps the delegates out of COM type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_AddObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_AfterAddObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, [In] bool vbCancel);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_AfterClearObjectsEventHandler([In] bool vbCancel);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_AfterRemoveObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, [In] bool vbCancel);

    /// <summary>
    /// The delegate declares the cancel flag as out, while the interface member takes it by ref. C#
    /// therefore requires every handler to assign it before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_BeforeAddObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, out bool pvbCancel);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_BeforeClearObjectsEventHandler(out bool pvbCancel);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_BeforeRemoveObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject, out bool pvbCancel);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_ClearObjectsEventHandler();

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents_RemoveObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pGMObject);

    [ComVisible(false)]
    public delegate void _DDocSelectedObjectsEvents__stubeventEventHandler();

    /// <summary>
    /// Exposes a single Show method with no arguments or return value.
    /// </summary>
    [Guid("E921BA20-2E62-11D0-826F-080036FE2802"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden), ComImport]
    public interface _DGMBrowseFolderDialog
    {
        [DispId(0x60020004)]
        void Show();
    }

    /// <summary>
    /// Hidden dual interface for digitizing geometry. Some members address a geometry by an int
    /// (GetGeometry) and the others by a VARIANT Item.
    /// </summary>
    [Guid("DAF15B80-E3C5-11CF-ABFE-08003601B769"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden), ComImport]
    public interface _DGMGeometryDigitizeService
    {
        /// <summary>
        /// Returns an int. keyPointStyle and isEmpty are optional VARIANTs that C# fills with
        /// Type.Missing when they are omitted.
        /// </summary>
        [DispId(0x60020003)]
        int AppendGeometry([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In, MarshalAs(UnmanagedType.IDispatch)] object geometryStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object keyPointStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object isEmpty);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x60020004)]
        object GetGeometry([In] int index);
        [DispId(0x60020005)]
        void RemoveGeometry([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x60020006)]
        void RemoveAllGeometries();
        /// <summary>
        /// The point type is marshaled as a COM interface. Item is optional, so DynamicPoint and
        /// AppendPoint can be called with only a point.
        /// </summary>
        [DispId(0x60020007)]
        void DynamicPoint([In, MarshalAs(UnmanagedType.Interface)] Pelrenor.PelvoLio.PBasic.point point, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x60020008)]
        void AppendPoint([In, MarshalAs(UnmanagedType.Interface)] Pelrenor.PelvoLio.PBasic.point point, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x60020009)]
        void RemoveLastPoint([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x6002000a)]
        void RemoveAllPoints([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x6002000b)]
        bool IsGeometryValid([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0x6002000c)]
        bool IsGeometryComplete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// SetDigitizeMode and GetDigitizeMode pair on the same VARIANT Item, with the mode carried
        /// as an int.
        /// </summary>
        [DispId(0x6002000d)]
        void SetDigitizeMode([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] int Mode);
        [DispId(0x6002000e)]
        int GetDigitizeMode([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// AddMapView and RemoveMapView take the map view as an IDispatch object in newValue.
        /// </summary>
        [DispId(0x6002000f)]
        void AddMapView([In, MarshalAs(UnmanagedType.IDispatch)] object newValue);
        [DispId(0x60020010)]
        void RemoveMapView([In, MarshalAs(UnmanagedType.IDispatch)] object newValue);
        /// <summary>
        /// Unlike RemoveLastGeometry, this takes a second geometry object plus an optional isEmpty
        /// VARIANT.
        /// </summary>
        [DispId(0x60020011)]
        void ExtendGeometry([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.IDispatch)] object newGeometry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object isEmpty);
        [DispId(0x60020012)]
        void RemoveLastGeometry([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }
}
