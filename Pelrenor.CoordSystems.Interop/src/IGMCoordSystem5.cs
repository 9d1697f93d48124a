/*
 * Declares the COM vtable interface that managed code uses to drive an unmanaged coordinate-system
 * object. It covers storage settings, resolution and data-center values, point transformation
 * between spaces, and persistence to files, monikers, EPSG codes and table rows. Every member is
 * an InternalCall stub, so the runtime forwards each call to the COM object and raises a failing
 * HRESULT as an exception. Because the interface is IUnknown-based, calls bind to vtable slots in
 * declaration order, not by name or DispId, so members must not be reordered.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
  /// <summary>
  /// The runtime uses this IID in QueryInterface when a wrapper is cast to this interface, so it
  /// must match the IID the COM object answers to.
  /// </summary>
  [Guid("8934A59F-C7B9-40F8-B118-0E468878484D")]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden)]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGMCoordSystem5 : IGMCoordSystem4
  {
    /// <summary>
    /// Read-only; the COM interface pointer comes back wrapped in a runtime callable wrapper.
    /// </summary>
    [DispId(3)]
    RefSpaceMgr RefSpaceMgr { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(4)]
    CSBaseStorageConstants BaseStorageType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

    /// <summary>
    /// EditorBrowsable only hides this property from IntelliSense; both accessors stay callable.
    /// </summary>
    [DispId(5)]
    CSHeightStorageConstants HeightStorageType { [MethodImpl(MethodImplOptions.InternalCall)] [EditorBrowsable(EditorBrowsableState.Never)] get; [MethodImpl(MethodImplOptions.InternalCall)] [EditorBrowsable(EditorBrowsableState.Never)] [param: In]set; }

    [DispId(6)]
    CSLongitudeNormalizationConstants LonNormStorageOpt { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(7)]
    double ApproxVertDataCenterAsHeightVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

    /// <summary>
    /// Read-only here, so code can only read this scale.
    /// </summary>
    [DispId(8)]
    double StorageToProjectionScale { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(9)]
    double StorageToPaperScale { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Crosses as a SAFEARRAY, so the element type and shape of the managed Array are set by the
    /// COM side.
    /// </summary>
    [DispId(10)]
    Array StorageToCompMatrix { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

    /// <summary>
    /// UnmanagedType.Struct marshals the object as a VARIANT, so the value is boxed into object
    /// rather than typed as a Guid.
    /// </summary>
    [DispId(11)]
    object GUID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

    [DispId(12)]
    int GUIDType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

    /// <summary>
    /// Each resolution setting has a Set/Get pair that takes a magnitude plus a unit string sent as
    /// a BSTR; the getter returns both through out parameters, and the marshaller frees the
    /// returned BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetHorizResByGroundDistVal([In] double MagnitudeVal, [MarshalAs(UnmanagedType.BStr), In] string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetHorizResByGroundDistVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetHorizResByAngAlongGroundVal([In] double MagnitudeVal, [MarshalAs(UnmanagedType.BStr), In] string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetHorizResByAngAlongGroundVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetHorizResByPaperDistVal([In] double MagnitudeVal, [MarshalAs(UnmanagedType.BStr), In] string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetHorizResByPaperDistVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetVertResByHeightVal([In] double MagnitudeVal, [In, MarshalAs(UnmanagedType.BStr)] string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetVertResByHeightVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetVertResByPaperHeightVal([In] double MagnitudeVal, [MarshalAs(UnmanagedType.BStr), In] string UnitStr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetVertResByPaperHeightVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

    /// <summary>
    /// The approximate horizontal data center can be set or read as a geographic, projection,
    /// geocentric or paper point, with two or three doubles depending on the kind.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetApproxHorizDataCenterAsGeogPntVal([In] double Longitude, [In] double Latitude);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetApproxHorizDataCenterAsGeogPntVal(out double Longitude, out double Latitude);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetApproxHorizDataCenterAsProjPntVal([In] double ProjectionX, [In] double ProjectionY);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetApproxHorizDataCenterAsProjPntVal(out double ProjectionX, out double ProjectionY);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetApproxHorizDataCenterAsGeocPntVal([In] double GeocentricX, [In] double GeocentricY, [In] double GeocentricZ);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetApproxHorizDataCenterAsGeocPntVal(out double GeocentricX, out double GeocentricY, out double GeocentricZ);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetApproxHorizDataCenterAsPaperPntVal([In] double PaperX, [In] double PaperY);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetApproxHorizDataCenterAsPaperPntVal(out double PaperX, out double PaperY);

    /// <summary>
    /// Points is passed by ref as an in/out SAFEARRAY, so the COM side can write the results back
    /// into the array or replace it, and the caller must read Points after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In, Out] ref Array Points);

    /// <summary>
    /// X, Y and Z are in/out, so the point is transformed in place in the caller's variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z);

    [MethodImpl(MethodImplOptions.InternalCall), EditorBrowsable(EditorBrowsableState.Never)]
    void LoadUsingPrimaryFromMGEfile([MarshalAs(UnmanagedType.BStr), In] string MGEfileName);

    /// <summary>
    /// Takes a row array in; FormatGCoordSystemTableRow below passes its array by ref so the COM
    /// side can fill it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromGCoordSystemTableRowFormat([In] Array RowFormat);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void FormatGCoordSystemTableRow([In, Out] ref Array RowFormat);

    /// <summary>
    /// The other object goes in as an IDispatch pointer, and the answer comes back through the out
    /// bool rather than a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsEssentiallyIdentical([MarshalAs(UnmanagedType.IDispatch), In] object CoordSystem, out bool IsEssentiallyIdentical);

    /// <summary>
    /// The clone comes back as an IDispatch-marshalled object, so the caller must cast it to the
    /// interface it needs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clone([MarshalAs(UnmanagedType.IDispatch)] out object CoordSystemClone);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void CopyTo([MarshalAs(UnmanagedType.IDispatch), In] object CoordSystemDest);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetStorageMeridianConvergence([In] double Longitude, [In] double Latitude, [In] double Height, out double StorageMeridianConvergence);

    /// <summary>
    /// Takes the same four space arguments as TransformPoint and TransformPoints.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ChangeGUID();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

    [DispId(13)]
    string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(14)]
    string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsExactlyIdentical([In, MarshalAs(UnmanagedType.IDispatch)] object CoordSystem, out bool IsExactlyIdentical);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromMGEFileSecondaryCoordSystem([MarshalAs(UnmanagedType.BStr), In] string FileName);

    /// <summary>
    /// In COM interop, bool parameters marshal as VARIANT_BOOL by default.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetWellKnownText([In] bool ESRIFormat, [MarshalAs(UnmanagedType.BStr)] out string WellKnownText);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveToPRJFile([MarshalAs(UnmanagedType.BStr), In] string FileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ToMoniker([MarshalAs(UnmanagedType.BStr)] out string Moniker);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void FromMoniker([In, MarshalAs(UnmanagedType.BStr)] string Moniker);

    /// <summary>
    /// Compared with ToMoniker, this adds two bool flags that are passed in by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ToMonikerWithOptions([MarshalAs(UnmanagedType.BStr)] out string Moniker, [In] bool IgnoreCachedMoniker, [In] bool HorizontalCSOnly);

    /// <summary>
    /// swapAxesIfNecessary is in/out, so the COM side may change it, and the caller should read it
    /// after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void MonikerFromEPSGCode([MarshalAs(UnmanagedType.BStr)] out string Moniker, [In] int EPSGCode, [In, Out] ref bool swapAxesIfNecessary);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void MonikerToEPSGCode([In, MarshalAs(UnmanagedType.BStr)] string Moniker, out int EPSGCode, [In, Out] ref bool swapAxesIfNecessary, [In] bool HorizontalCSOnly);
  }
}
