/*
 * Declares an IUnknown-based event interface that reports a processed-record count, plus a
 * matching delegate for .NET handlers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{

    [ComImport,
    Guid("0971344B-9D72-11D5-9283-0000E22B9EF0"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _IndexCachePipeEvents
    {

        /// <summary>
        /// pvbCancelRemainingRecords is passed by ref, so the sink can write a value back to the
        /// caller.
        /// </summary>
        void RecordProcessed
        (
            [In] int NumberOfRecordsProcessed, ref bool pvbCancelRemainingRecords
        );
    }

    /// <summary>
    /// Here the flag is declared out, so a handler must assign it before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IndexCachePipeEvents_RecordProcessedEventHandler([In] int NumberOfRecordsProcessed, out bool pvbCancelRemainingRecords);
}
