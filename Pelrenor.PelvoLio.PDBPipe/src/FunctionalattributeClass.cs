namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
 
	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("395EE350-0120-11D5-A3B6-080036872004")]
	public class FunctionalAttributeClass : DGMFunctionalAttribute, FunctionalAttribute, IGMFunctionalAttributeCallback
	{
		/// <summary>
		/// The managed definition of the MoveNext method.
		/// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveNext();

		/// <summary>
		/// The managed definition of the Reset method.
		/// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(11)]
		public virtual extern void Reset();

		/// <summary>
		/// The managed definition of the Validate method.
		/// </summary>
        [DispId(12), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Validate();

		/// <summary>
		/// The managed definition of the BeginItems method.
		/// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginItems();

		/// <summary>
		/// The managed definition of the ProcessItem method.
		/// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void ProcessItem();

		/// <summary>
		/// The managed definition of the Close method.
		/// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Close();

		/// <summary>
		/// The managed definition of the BindInputFields method.
		/// </summary>
		/// <param name="pFields">The input fields</param>
		/// <param name="bstrGroupName">The group name of the input fields</param>
		/// <param name="bIsMultipleValues">True if the fields hold multiple values</param>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(18)]
		public virtual extern void BindInputFields([MarshalAs(UnmanagedType.IDispatch), In] object pFields, [MarshalAs(UnmanagedType.BStr), In] string bstrGroupName, [In] bool bIsMultipleValues);

		/// <summary>
		/// The managed definition of the UnbindAll method.
		/// </summary>
        [DispId(19), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnbindAll();

		/// <summary>
		/// The managed definition of the BindArguments method.
		/// </summary>
		/// <param name="vArgumentValues">A list of argument values.</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void BindArguments([MarshalAs(UnmanagedType.Struct), In] object vArgumentValues);

		/// <summary>
		/// The managed definition of the CanHandleFunction method.
		/// </summary>
		/// <param name="pDGMFunctionalAttribute">DGMFunctionalAttribute to be checked</param>
		/// <param name="bstrExpression">Expression name</param>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int CanHandleFunction([MarshalAs(UnmanagedType.Interface), In] FunctionalAttribute pDGMFunctionalAttribute, [MarshalAs(UnmanagedType.BStr), In] string bstrExpression);

		/// <summary>
		/// The managed definition of the ValidateChanges method.
		/// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void ValidateChanges();
	}
}
