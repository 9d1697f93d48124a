/*
 * Declares an embedded, enumerable COM dispatch collection that reports Count through dispatch ID
 * 2 and returns elements as IDispatch objects.
 */
namespace Pelrenor.PelvoLio.PelvoLio
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Item"), TypeIdentifier, ComImport, Guid("D8172C30-6296-11D1-BC6B-080036D10B03"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Windows : IEnumerable
    {
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// Dispatch ID 0 makes Item the default member, matching DefaultMember.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
        object Item(int nIndex);
    }
}
