namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("614A001D-6F72-6C73-6176-4A61686F6461")]
	public class FunctionParametersClass : _FunctionParameters, FunctionParameters, System.Collections.IEnumerable
	{
		/// <summary>
		/// The managed definition of the GetEnumerator method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
