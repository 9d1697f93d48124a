using System;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// The PelvoLio Recordset Events Interface
    /// </summary>
    [ComImport,
    Guid("0971342F-9D72-11D5-9283-0000E22B9EF0"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _GMRecordsetsEvents
    {
        /// <summary>
        /// This event is fired before a recordset is appended.
        /// </summary>
        /// <param name="pGRecordset">The GRecordset to be appended</param>
        /// <param name="vbCanceled">Boolean State to determine how to handle the pending append.</param>
        void BeforeAppend(
        [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset,
        ref bool vbCanceled);

        /// <summary>
        /// This event is fired after a recordset is appended.
        /// </summary>
        /// <param name="vbCanceled">Boolean State to determine if the append operation was Successful.</param>
        /// <param name="pGRecordset">The recordset that was appended</param>
        void AfterAppend(
        [In] bool vbCanceled,
        [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset);

        /// <summary>
        /// This event is fired before a recordset is removed.
        /// </summary>
        /// <param name="pGRecordset">The GRecordset to be removed</param>
        /// <param name="vbCanceled">Boolean State to determine how to handle the pending removal.</param>
        void BeforeRemove(
        [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset,
        ref bool vbCanceled);

        /// <summary>
        /// This event is fired after a recordset is removed.
        /// </summary>
        /// <param name="vbCanceled">Boolean State to determine if the removal operation was Successful.</param>
        /// <param name="pGRecordset">The recordset that was removed</param>
        void AfterRemove(
        [In] bool vbCanceled,
        [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset);
    }

    /// <summary>
    /// These delegates exist only for managed event sinks and are hidden from COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _GMRecordsetsEvents_AfterAppendEventHandler([In] bool vbCanceled, [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset);

    [ComVisible(false)]
    public delegate void _GMRecordsetsEvents_AfterRemoveEventHandler([In] bool vbCanceled, [In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset);

    /// <summary>
    /// vbCanceled is an out parameter, so every handler must assign it; setting it true cancels the
    /// pending append.
    /// </summary>
    [ComVisible(false)]
    public delegate void _GMRecordsetsEvents_BeforeAppendEventHandler([In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset, out bool vbCanceled);

    /// <summary>
    /// Handlers must assign vbCanceled; true keeps the recordset in the collection.
    /// </summary>
    [ComVisible(false)]
    public delegate void _GMRecordsetsEvents_BeforeRemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset, out bool vbCanceled);

}
