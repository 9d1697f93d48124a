namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, DefaultMember("Value"), ClassInterface(ClassInterfaceType.None), Guid("614A001E-6F72-6C73-6176-4A61686F6461")]
	public class FunctionParameterClass : _FunctionParameter, FunctionParameter
	{
		/// <summary>
		/// The managed definition of the MoveNext method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void MoveNext();

		/// <summary>
		/// The managed definition of the Reset method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Reset();

		/// <summary>
		/// The managed definition of the Validate method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern void Validate();

		/// <summary>
		/// The managed definition of the DisableEvaluation method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void DisableEvaluation();
	}
}
