/*
 * Declares a late-bound COM automation interface through which managed code reaches a native
 * reference-space manager. Four read-only properties return interface objects, and the methods
 * convert coordinates between spaces, each space chosen by a point-type constant plus an integer
 * space ID. Every member carries a DispId, so calls go through IDispatch by that number rather
 * than by vtable position. The native side matches members by these IDs, so they must stay as they
 * are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Pelrenor.CoordSystems.Interop
{
	[ComImport]
	[Guid("BA10CED8-F138-4714-98DA-8F3D1A3C4A99")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible))]
	public interface RefSpaceMgr
	{
		[DispId(3)]
		UnitAndFormatSpec UnitFormatSpec
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(4)]
		ProjSpace ProjSpace
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(5)]
		GeogSpace GeogSpace
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		PaperSpace PaperSpace
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Points is passed by reference in both directions, so the converted coordinates come back
		/// in the same array. Count tells the native side how many points to read from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(100)]
		void TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In][Out] ref Array Points);

		/// <summary>
		/// This is the single-point form: X, Y and Z are read as input and overwritten in place
		/// with the converted values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(101)]
		void TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In][Out] ref double X, [In][Out] ref double Y, [In][Out] ref double Z);

		/// <summary>
		/// EditorBrowsable Never hides this member from code completion, but callers can still
		/// invoke it by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(102)]
		void LoadUsingPrimaryFromMGEfile([In][MarshalAs(UnmanagedType.BStr)] string MGEfileName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(103)]
		void GetMeridianConvergence([In] double Longitude, [In] double Latitude, [In] double Height, out double MeridianConvergence);

		/// <summary>
		/// Takes the same four point-type and space-ID arguments as the transform methods and
		/// reports through IsValid whether that pairing is a valid transformation.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(104)]
		void IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);

		[DispId(105)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GetScaleFactors([In] double Longitude, [In] double Latitude, [In] double Height, out double K, out double H, out double S);
	}
}
