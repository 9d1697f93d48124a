/*
 * Declares a dispatch-only COM collection of Link objects that managed code can count, index,
 * append to, clear and iterate with foreach. Item sits at DispId 0, the default member, so
 * indexer-style access resolves to it. The new-enum slot at DispId -4 is marshaled into an
 * IEnumerator.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Reflection;

namespace Pelrenor.CoordSystems.Interop
{
	[ComImport]
	[DefaultMember("Item")]
	[Guid("2EBC1A5A-8646-4B23-AA47-10F4463BBEFB")]
	[TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible))]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface TransLinks : IEnumerable
	{
		[DispId(3)]
		int Count
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		/// <summary>
		/// Strengthen and DirectionToStrengthen are passed along with the link to the native side,
		/// which decides how they are applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(100)]
		void Append([In][MarshalAs(UnmanagedType.Interface)] Link lpLink, [In] bool Strengthen, [In] CSTransDirectionConstants DirectionToStrengthen);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Link Item([In] int index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(101)]
		void RemoveAll();

		/// <summary>
		/// This is declared new because IEnumerable already defines GetEnumerator. The new
		/// declaration carries the dispatch ID and marshaler that the COM call needs.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new IEnumerator GetEnumerator();
	}
}
