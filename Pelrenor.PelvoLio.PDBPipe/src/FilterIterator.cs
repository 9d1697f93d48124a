namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	
	/// <summary>
	/// The managed definition of the FilterIterator COM interface.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("09713386-9D72-11D5-9283-0000E22B9EF0")]
	public interface FilterIterator
	{
		/// <summary>
		/// The managed definition of the GeometryFieldName property.
		/// </summary>
		[DispId(1)]
		string GeometryFieldName {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// The managed definition of the RangeOfAllGeometry property.
		/// </summary>
		[DispId(2)]
		object RangeOfAllGeometry {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }

		/// <summary>
		/// The managed definition of the RangeOfSpatialFilter property.
		/// </summary>
		[DispId(3)]
		object RangeOfSpatialFilter {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

		/// <summary>
		/// The managed definition of the RangeOfCurrentGeometry property.
		/// </summary>
		[DispId(4)]
		object RangeOfCurrentGeometry {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }

		/// <summary>
		/// The managed definition of the AttributeFilter property.
		/// </summary>
		[DispId(5)]
		string AttributeFilter {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// The managed definition of the AttributeFilterArguments property.
		/// </summary>
		[DispId(6)]
		object AttributeFilterArguments {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

		/// <summary>
		/// The managed definition of the SortKeys property.
		/// </summary>
		[DispId(7)]
		SortKeys SortKeys {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// The managed definition of the BOF property.
		/// </summary>
		[DispId(8)]
		bool BOF {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

		/// <summary>
		/// The managed definition of the EOF property.
		/// </summary>
		[DispId(9)]
		bool EOF {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

		/// <summary>
		/// The managed definition of the RecordCount property.
		/// </summary>
		[DispId(10)]
		int RecordCount {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

		/// <summary>
		/// The managed equivalent of the MoveFirst method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void MoveFirst();

		/// <summary>
		/// The managed equivalent of the MoveNext method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void MoveNext();

		/// <summary>
		/// The managed equivalent of the MovePrevious method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void MovePrevious();

		/// <summary>
		/// The managed equivalent of the MoveLast method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void MoveLast();

		/// <summary>
		/// The managed definition of the RAWBOOKMARK property.
		/// </summary>
		[DispId(15)]
		[ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")]
		int RAWBOOKMARK {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] set; }

		/// <summary>
		/// The managed definition of the GFields property.
		/// </summary>
		[DispId(16)]
		GFields GFields {[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
