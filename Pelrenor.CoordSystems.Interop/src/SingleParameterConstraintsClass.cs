/*
 * Binds a creatable COM coclass that holds a list of single-parameter constraint objects. It
 * exposes no class interface of its own, so callers use it through the interfaces it implements.
 * Add returns a new entry, Item reads one by index as the default member, Delete and DeleteAll
 * remove entries, and GetEnumerator lets foreach walk the list.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;

namespace Pelrenor.CoordSystems.Interop
{
	[ComImport]
	[Guid("71068D2E-2BB5-4875-BB62-99E15538E0BB")]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SingleParameterConstraintsClass : DGMSingleParameterConstraints, SingleParameterConstraints, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0x60020001)]
		public virtual extern SingleParameterConstraint Add();

		[DispId(0x60020002)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete([In] int index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		public virtual extern void DeleteAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SingleParameterConstraint Item([In] int index);

		/// <summary>
		/// DispId -4 is the standard automation new-enum slot. The custom marshaler wraps the
		/// native enumerator as an IEnumerator so that foreach works on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
