/*
 * Declares a creatable COM class for a single legend entry, with every method forwarded to the
 * native object. It reads and writes a display scale range and makes copies in three forms. It
 * also checks its source and loads its data, which can be forced.
 */
using Pelrenor.PelvoLio.PView;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4A0CA36B-16A4-456A-97D4-F5782E2C0281")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LegendEntryClass : _DGMLegendEntry, LegendEntry
    {
        /// <summary>
        /// Both bounds come back through out doubles in one call, the same pair that
        /// SetDisplayScaleRange takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)]
        public virtual extern void GetDisplayScaleRange(out double Minimum, out double Maximum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
        public virtual extern void SetDisplayScaleRange([In] double Minimum, [In] double Maximum);
        /// <summary>
        /// Unlike DisplayCopy and GroupCopy, this method returns the copy as an untyped IDispatch
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LegendEntry DisplayCopy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LegendEntry GroupCopy();
        /// <summary>
        /// Returns the server's bool verdict on the entry's source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743844)]
        public virtual extern bool ValidateSource();
        /// <summary>
        /// The flag is an optional VARIANT. If it is omitted, Type.Missing is sent and the server
        /// applies its own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)]
        public virtual extern void LoadData([In, Optional, MarshalAs(UnmanagedType.Struct)] object vbForceLoad);
    }
}
