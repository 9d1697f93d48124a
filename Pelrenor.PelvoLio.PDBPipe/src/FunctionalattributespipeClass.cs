namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
 
	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DC96BB92-F098-11D4-A3A4-080036872004")]
	public class FunctionalAttributesPipeClass : DGMFunctionalAttributesPipe, FunctionalAttributesPipe, IGMFunctionalAttributeCallback
	{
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
