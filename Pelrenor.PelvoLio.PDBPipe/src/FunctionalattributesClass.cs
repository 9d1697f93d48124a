namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("395EE351-0120-11D5-A3B6-080036872004")]
	public class FunctionalAttributesClass : DGMFunctionalAttributes, FunctionalAttributes, IGMFunctionalAttributeCallback, IEnumerable
	{
		/// <summary>
		/// The managed definition of the GetEnumerator method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// The managed definition of the Append method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] FunctionalAttribute pFunctionalAttribute);

		/// <summary>
		/// The managed definition of the Remove method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void Remove([In] int lIndex);

		/// <summary>
		/// The managed definition of the CanHandleFunction method.
		/// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int CanHandleFunction([MarshalAs(UnmanagedType.Interface), In] FunctionalAttribute pDGMFunctionalAttribute, [MarshalAs(UnmanagedType.BStr), In] string bstrExpression);

		/// <summary>
		/// The managed definition of the ValidateChanges method.
		/// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ValidateChanges();
	}
}
