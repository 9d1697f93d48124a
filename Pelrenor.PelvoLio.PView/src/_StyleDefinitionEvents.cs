/*
 * Outgoing event interface with one parameterless Change callback; InterfaceType 1 makes it
 * IUnknown-based rather than dispatch-based, so calls use vtable order.
 */
namespace Pelrenor.PelvoLio.PView
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("0971346E-9D72-11D5-9283-0000E22B9EF0")]
    [TypeLibType(((short)(128)))]
    [InterfaceType(((short)(1)))]
    [ComImport()]
    public interface _StyleDefinitionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Change();
    }
}
