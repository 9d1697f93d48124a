namespace Pelrenor.PelvoLio.PCSS
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	

	/// <summary>
    /// The interface EllipsoidStrings.
    /// </summary>
	[Guid("9A107E94-E0B9-11CE-9657-08003601C1AF"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface EllipsoidStrings
	{
		// Summary:
		// Total number of ellipsoid strings in the collection.
		[DispId(3)]
		int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] get;}

		// Summary:
		// Returns entry at the zero-based index specified by index parameter.
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		string Item([In] int index);
		
		// Summary:
		// Do not use - see language documentation ("For Each") for how to use a collection's enumerator without explicitly asking for it.
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
