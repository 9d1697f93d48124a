/*
 * Declares a dual COM service whose only operation is a parameterless Execute, dispatched as
 * DispId 10.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("045A9173-7FE8-4F25-8A8A-3C15ACBB2300")]
    public interface IPublishToCanvasService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Execute();
    }
}
