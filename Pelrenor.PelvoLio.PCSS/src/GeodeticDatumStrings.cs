namespace Pelrenor.PelvoLio.PCSS
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
    /// The interface GeodeticDatumStrings.
    /// </summary>
	[Guid("9A107E91-E0B9-11CE-9657-08003601C1AF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), DefaultMember("Item"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface GeodeticDatumStrings
	{
		// Summary:
		// Total number of geodetic datum strings in the collection.
		[DispId(3)]
		int Count { [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Returns entry at the zero-based index specified by index parameter.
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Item([In] int index);

		// Summary:
		// Do not use - see language documentation ("For Each") for how to use a collection's enumerator without explicitly asking for it.
		[TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
