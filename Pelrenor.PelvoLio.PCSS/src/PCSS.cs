/*
 * Declares COM interop types that let .NET code call an external coordinate-system component. The
 * first is a dispatch interface that converts points between spaces, each named by a point type
 * and a space ID, and reports meridian convergence and scale factors. The second is a creatable
 * class over a collection of single-parameter constraints, and the third is a dispatch collection
 * of transformation links. Calls are bound through IDispatch by each member's DispId, so those
 * numbers must match the component's type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Pelrenor.PelvoLio.PCSS {
	[ComImport()]
	[Guid("06E855C0-49A2-11CE-9CB5-08003601C1AF")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RefSpaceMgr {
		/// <summary>
		/// Points is marshaled in both directions as a SAFEARRAY, so results come back through the
		/// same array reference. Count is passed separately from the array's own length.
		/// </summary>
		[DispId(100)]
		void TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID,[In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In, Out] ref Array Points);
		
		/// <summary>
		/// X, Y and Z are in/out references, so the one point is converted in place.
		/// </summary>
		[DispId(101)]
		void TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z);
		
		[DispId(102)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]

		void LoadUsingPrimaryFromMGEfile([In, MarshalAs(UnmanagedType.BStr)] string MGEfileName);
		
		[DispId(103)]
		void GetMeridianConvergence([In] double Longitude, [In] double Latitude, [In] double Height, [Out] out double MeridianConvergence);
		
		/// <summary>
		/// The result comes back through the IsValid out flag rather than a return value. It tells
		/// whether the given input and output space pair can be transformed.
		/// </summary>
		[DispId(104)]
		void IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [Out] out bool IsValid);
		
		[DispId(105)]
		void GetScaleFactors ([In] double Longitude, [In] double Latitude, [In] double Height, [Out] out double K, [Out] out double H, [Out] out double S);
		
		/// <summary>
		/// This property and the space properties below return their objects as COM interface
		/// pointers.
		/// </summary>
		[DispId(3)]
		UnitAndFormatSpec UnitFormatSpec
		{
			[DispId(3)][return: MarshalAs(UnmanagedType.Interface)] 
			get;
		}
		[DispId(4)]
		ProjSpace ProjSpace
		{
			[DispId(4)][return: MarshalAs(UnmanagedType.Interface)] 
			get;
		}
		[DispId(5)]
		GeogSpace GeogSpace
		{
			[DispId(5)][return: MarshalAs(UnmanagedType.Interface)] 
			get;
		}
		[DispId(6)]
		PaperSpace PaperSpace
		{
			[DispId(6)][return: MarshalAs(UnmanagedType.Interface)] 
			get;
		}
	}
	
	[ComImport()]
	[Guid("0FDDA0F9-F967-11D0-BC0C-080036EA3003")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Item")]
	public class SingleParameterConstraintsClass : DGMSingleParameterConstraints, SingleParameterConstraints, System.Collections.IEnumerable {
		
		/// <summary>
		/// These members have no managed body. InternalCall on a ComImport class sends each call to
		/// the COM object created from this class's GUID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SingleParameterConstraint Add();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020002)]
		public virtual extern void Delete([In] int index);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		public virtual extern void DeleteAll();
		
		/// <summary>
		/// DispId 0 makes Item the default member, matching the DefaultMember attribute, so
		/// late-bound indexed access reaches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SingleParameterConstraint Item([In] int index);
		
		/// <summary>
		/// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
		/// IEnumVARIANT as a managed IEnumerator, so foreach works over the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler,CustomMarshalers,Version=1.0.5000.0,Culture=neutral,PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[Guid("7080A268-80F3-11CF-A183-08003601D502")]
	[DefaultMember("Item")]
	public interface TransLinks {
		
		[DispId(3)]
		int Count {get;}

		/// <summary>
		/// The Strengthen flag and its direction travel with the link being added to this
		/// collection.
		/// </summary>
		[DispId(100)]
		void Append([In, MarshalAs(UnmanagedType.Interface)] Link lpLink, [In] bool Strengthen, [In] CSTransDirectionConstants DirectionToStrengthen);
		
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Link Item([In] int index);
		
		[DispId(101)]
		void RemoveAll();

		/// <summary>
		/// This uses the same enumerator slot and marshaler as the constraints class, so the links
		/// can also be walked with foreach.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler,CustomMarshalers,Version=1.0.5000.0,Culture=neutral,PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
	}
}
