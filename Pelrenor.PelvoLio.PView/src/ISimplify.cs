/*
 * Declares a COM interface that exchanges geometry as raw byte buffers keyed by a feature ID.
 * AddGeometry takes bytes in, and GetGeometry copies them out into memory the caller supplies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("F8813D00-BFC2-4E85-87CD-42E26D5188B7"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComConversionLoss]
    public interface ISimplify
    {
        /// <summary>
        /// The ref byte passes the address of the first byte, which the server reads as
        /// DataByteSize bytes.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void AddGeometry(ref byte DataPointer, int DataByteSize, ref int featureID);
        /// <summary>
        /// DataPointer must point to caller-owned memory. DataByteSize is passed by ref, so its
        /// value may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void GetGeometry(int featureID, IntPtr DataPointer, ref int DataByteSize);
    }
}
