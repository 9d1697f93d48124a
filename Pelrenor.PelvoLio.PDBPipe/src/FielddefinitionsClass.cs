namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("BA359917-A152-43B4-AE25-EE3BDC4BC078")]
	public class FieldDefinitionsClass : DGMFieldDefinitions, FieldDefinitions, System.Collections.IEnumerable
	{
		/// <summary>
		/// The managed definition of the GetEnumerator method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The managed definition of the Add method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern FieldDefinition Add([In, MarshalAs(UnmanagedType.BStr)] string bstrInputName);

		/// <summary>
		/// The managed definition of the Delete method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.BStr)] string bstrInputName);

		/// <summary>
		/// The managed definition of the Move method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Move([In, MarshalAs(UnmanagedType.BStr)] string bstrInputName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vBeforeIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vAfterIndex);
	}
}
