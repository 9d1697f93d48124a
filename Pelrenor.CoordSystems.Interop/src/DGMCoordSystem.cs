/*
 * Declares a late-bound IDispatch interface, so each call is dispatched by its DispId, not by
 * vtable position; the ids, not the declaration order, must match the server. Members pair setters
 * and getters for resolution and approximate data-centre values, convert points between spaces
 * selected by a CSPointConstants type plus an integer space id, and load, save, compare, copy or
 * clone the system or express it as moniker strings, well-known text or EPSG codes. Every member
 * returns void: results come back only through out or ref parameters, and strings cross as BSTRs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
	[ComImport]
	[Guid("EB16BA95-7460-4C03-86B0-9C973FB10C49")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface DGMCoordSystem
	{
		/// <summary>
		/// Magnitude and unit travel together; the matching getter (DispId 104) hands back both, so
		/// a caller reads the unit rather than assuming the one it set.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(103)]
		void SetHorizResByGroundDistVal([In] double MagnitudeVal, [In] [MarshalAs(UnmanagedType.BStr)] string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(104)]
		void GetHorizResByGroundDistVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

		/// <summary>
		/// Same magnitude-plus-unit convention, here for resolution expressed as an angle along the
		/// ground.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(105)]
		void SetHorizResByAngAlongGroundVal([In] double MagnitudeVal, [In] [MarshalAs(UnmanagedType.BStr)] string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(106)]
		void GetHorizResByAngAlongGroundVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

		/// <summary>
		/// Resolution expressed as a distance on paper, with its own unit string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(107)]
		void SetHorizResByPaperDistVal([In] double MagnitudeVal, [In] [MarshalAs(UnmanagedType.BStr)] string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(108)]
		void GetHorizResByPaperDistVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

		/// <summary>
		/// Vertical counterpart of the horizontal resolution setters, keyed to height.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(109)]
		void SetVertResByHeightVal([In] double MagnitudeVal, [In] [MarshalAs(UnmanagedType.BStr)] string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(110)]
		void GetVertResByHeightVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(111)]
		void SetVertResByPaperHeightVal([In] double MagnitudeVal, [In] [MarshalAs(UnmanagedType.BStr)] string UnitStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(112)]
		void GetVertResByPaperHeightVal(out double MagnitudeVal, [MarshalAs(UnmanagedType.BStr)] out string UnitStr);

		/// <summary>
		/// Longitude comes before latitude in the argument list, the reverse of the common spoken
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(113)]
		void SetApproxHorizDataCenterAsGeogPntVal([In] double Longitude, [In] double Latitude);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(114)]
		void GetApproxHorizDataCenterAsGeogPntVal(out double Longitude, out double Latitude);

		/// <summary>
		/// Same data centre given as projected X and Y instead of geographic angles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(115)]
		void SetApproxHorizDataCenterAsProjPntVal([In] double ProjectionX, [In] double ProjectionY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(116)]
		void GetApproxHorizDataCenterAsProjPntVal(out double ProjectionX, out double ProjectionY);

		/// <summary>
		/// The geocentric form takes three coordinates, unlike the two-value geographic, projected
		/// and paper forms.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		void SetApproxHorizDataCenterAsGeocPntVal([In] double GeocentricX, [In] double GeocentricY, [In] double GeocentricZ);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(118)]
		void GetApproxHorizDataCenterAsGeocPntVal(out double GeocentricX, out double GeocentricY, out double GeocentricZ);

		/// <summary>
		/// Data centre given in paper coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(119)]
		void SetApproxHorizDataCenterAsPaperPntVal([In] double PaperX, [In] double PaperY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(120)]
		void GetApproxHorizDataCenterAsPaperPntVal(out double PaperX, out double PaperY);

		/// <summary>
		/// Count states how many points to convert; Points is passed by ref in both directions, so
		/// results replace the caller's array contents or the array reference itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(100)]
		void TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In] [Out] ref Array Points);

		/// <summary>
		/// Single-point form: X, Y and Z are overwritten in place with the converted values, so
		/// copy them first if the input is still needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(101)]
		void TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] [Out] ref double X, [In] [Out] ref double Y, [In] [Out] ref double Z);

		/// <summary>
		/// Hidden from editor completion by EditorBrowsableState.Never, but still callable through
		/// the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(102)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void LoadUsingPrimaryFromMGEfile([In] [MarshalAs(UnmanagedType.BStr)] string MGEfileName);

		/// <summary>
		/// Reads the system from an array in row format; FormatGCoordSystemTableRow below writes
		/// the same layout back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(121)]
		void LoadFromGCoordSystemTableRowFormat([In] Array RowFormat);

		/// <summary>
		/// Ref array lets the server fill or replace the caller's array.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(122)]
		void FormatGCoordSystemTableRow([In] [Out] ref Array RowFormat);

		/// <summary>
		/// The other system is marshalled as IDispatch, so any dispatch object compiles; the answer
		/// comes back through the out bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(123)]
		void IsEssentiallyIdentical([In] [MarshalAs(UnmanagedType.IDispatch)] object CoordSystem, out bool IsEssentiallyIdentical);

		/// <summary>
		/// The clone arrives as plain object and must be cast to a coordinate-system interface
		/// before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(124)]
		void Clone([MarshalAs(UnmanagedType.IDispatch)] out object CoordSystemClone);

		/// <summary>
		/// Copies into an existing destination object instead of creating a new one, as Clone does.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(125)]
		void CopyTo([In] [MarshalAs(UnmanagedType.IDispatch)] object CoordSystemDest);

		/// <summary>
		/// Needs a full position (longitude, latitude, height); the convergence is returned through
		/// the out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(126)]
		void GetStorageMeridianConvergence([In] double Longitude, [In] double Latitude, [In] double Height, out double StorageMeridianConvergence);

		/// <summary>
		/// Takes the same four selectors as TransformPoint and TransformPoints, so the same
		/// arguments can be checked before converting.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(127)]
		void IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);

		/// <summary>
		/// No arguments and no result; any effect shows only in later calls on this object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(128)]
		void ChangeGUID();

		/// <summary>
		/// Pairs with LoadFromFile (DispId 130) for a file round trip.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(129)]
		void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(130)]
		void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(131)]
		void IsExactlyIdentical([In] [MarshalAs(UnmanagedType.IDispatch)] object CoordSystem, out bool IsExactlyIdentical);

		/// <summary>
		/// Loads from the same file type as LoadUsingPrimaryFromMGEfile, but through a separate
		/// member.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(132)]
		void LoadFromMGEFileSecondaryCoordSystem([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// DispId 139 sits after 132 in source order; dispatch uses the id, so reordering
		/// declarations changes nothing. The boolean selects between two text variants.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(139)]
		void GetWellKnownText([In] bool ESRIFormat, [MarshalAs(UnmanagedType.BStr)] out string WellKnownText);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(133)]
		void SaveToPRJFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

		/// <summary>
		/// ToMoniker and FromMoniker form a string round trip for the whole system.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(134)]
		void ToMoniker([MarshalAs(UnmanagedType.BStr)] out string Moniker);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(135)]
		void FromMoniker([In] [MarshalAs(UnmanagedType.BStr)] string Moniker);

		/// <summary>
		/// The two flags can skip a cached string and restrict the moniker to the horizontal part.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(136)]
		void ToMonikerWithOptions([MarshalAs(UnmanagedType.BStr)] out string Moniker, [In] bool IgnoreCachedMoniker, [In] bool HorizontalCSOnly);

		/// <summary>
		/// swapAxesIfNecessary is ref: the caller passes a flag and reads back a value the server
		/// may have changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(137)]
		void MonikerFromEPSGCode([MarshalAs(UnmanagedType.BStr)] out string Moniker, [In] int EPSGCode, [In] [Out] ref bool swapAxesIfNecessary);

		/// <summary>
		/// Reverse of MonikerFromEPSGCode, with the same in-out axis flag and a horizontal-only
		/// switch.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(138)]
		void MonikerToEPSGCode([In] [MarshalAs(UnmanagedType.BStr)] string Moniker, out int EPSGCode, [In] [Out] ref bool swapAxesIfNecessary, [In] bool HorizontalCSOnly);
	}
}
