/*
 * Declares four COM collection interfaces that managed code calls through runtime interop. Each
 * has the ComImport attribute and a Guid, so a cast of a COM object to one of them makes the
 * runtime query that object for the matching interface ID. Every interface exposes enumeration
 * through DispId -4, the standard COM new-enum member, so a foreach loop walks the COM collection.
 * _IGDynaCollection extends _IGCollection with Append and Delete.
 */
namespace Pelrenor.PelvoLio.PClient
{


	/// <summary>
	/// No InterfaceType attribute is given, so the runtime treats the interface as dual and binds
	/// members by declaration order. Reordering, inserting or removing members would make calls
	/// land on the wrong COM methods.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
	[System.Runtime.InteropServices.Guid("0971342A-9D72-11D5-9283-0000E22B9EF0")]
	public interface _GMCollection :
		System.Collections.IEnumerable
	{
		/// <summary>
		/// Each argument goes to COM as a VARIANT, so any boxed value can be passed. An omitted
		/// optional argument is sent as Type.Missing, which COM sees as a parameter that was not
		/// supplied.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Add (
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
			System.Object vItem, 
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
			System.Object vKey, 
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
			System.Object vBefore, 
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
			System.Object vAfter);
		
		/// <summary>
		/// vIndex is also sent as a VARIANT, so whether a number or a key string is accepted
		/// depends on the COM implementation.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove (
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
			System.Object vIndex);
		
		/// <summary>
		/// The new keyword redeclares IEnumerable.GetEnumerator so these marshaling attributes
		/// apply. EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT returned by COM as a
		/// managed IEnumerator.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator ();
		
	}

	/// <summary>
	/// Same dual-interface layout as _GMCollection, but enumeration is its only member, so callers
	/// can read items and cannot add or remove them.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
	[System.Runtime.InteropServices.Guid("81CBFA77-06CE-4352-B4AE-FE5DB4181E69")]
	public interface _GMCollectionReadOnly :
		System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator ();
		
	}

	/// <summary>
	/// Declares a different flag value from the _GM interfaces. Count comes before the enumerator
	/// in this interface's member order.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(4304)))]
	[System.Runtime.InteropServices.Guid("3BD80880-7126-11CF-8357-08003601E5F9")]
	public interface _IGCollection :
		System.Collections.IEnumerable
	{
		
		/// <summary>
		/// The count is a 16-bit short, so it cannot report more than 32767 items.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		short Count 
		{
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator ();

	}

	/// <summary>
	/// COM interop does not carry base interface members into a derived slot layout. So Count and
	/// GetEnumerator are declared again below, ahead of the new members, to keep the inherited
	/// slots first.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(4304)))]
	[System.Runtime.InteropServices.Guid("05F57EB0-720B-11CF-8357-08003601E5F9")]
	public interface _IGDynaCollection : _IGCollection
	{
		
		/// <summary>
		/// Hides the inherited Count but keeps the same DispId, so both declarations reach the same
		/// COM property.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		new short Count 
		{
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator ();

		/// <summary>
		/// The argument is marshaled as IDispatch, so the object passed must expose a dispatch
		/// interface to COM.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Append (
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] 
			System.Object Object);

		/// <summary>
		/// Items are named by a BSTR, so removal here goes by name rather than by position.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809345)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Delete (
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
			string Name);

	}
}
