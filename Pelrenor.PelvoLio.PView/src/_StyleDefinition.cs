/*
 * COM interface with two dispatch members, each returning a StyleDefinition marshaled as an
 * interface pointer; the runtime forwards each call to the native object.
 */
namespace Pelrenor.PelvoLio.PView
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(((short)(4288)))]
    [Guid("09713455-9D72-11D5-9283-0000E22B9EF0")]
    [ComImport()]
    public interface _StyleDefinition
    {
        /// <summary>
        /// Dispatch ID 7; callers must release nothing manually, as the runtime wraps the returned
        /// pointer.
        /// </summary>
        [DispId(((int)(7)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StyleDefinition CreateLink();
        
        [DispId(((int)(8)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StyleDefinition Copy();
    }
}
