/*
 * Declares a COM interface for an in-memory recordset that adds read-only or read-write fields,
 * each call returning the field as a COM interface.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10D0), ComImport, Guid("3DCB2383-3BF0-11D1-9211-006097383187")]
    public interface IInMemoryRecordset
    {
        /// <summary>
        /// All four arguments are optional VARIANTs, so a caller may give collating alone or also
        /// name a source database, table and field; the read-write call takes the same four.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(0x40), DispId(0x60020001)]
        GField AddReadOnlyField([MarshalAs(UnmanagedType.Struct), In, Optional] object Collating, [Optional, MarshalAs(UnmanagedType.Struct), In] object SourceDatabase, [MarshalAs(UnmanagedType.Struct), In, Optional] object SourceTable, [Optional, MarshalAs(UnmanagedType.Struct), In] object SourceField);
        [DispId(0x60020002), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GField AddReadWriteField([MarshalAs(UnmanagedType.Struct), Optional, In] object Collating, [Optional, MarshalAs(UnmanagedType.Struct), In] object SourceDatabase, [Optional, MarshalAs(UnmanagedType.Struct), In] object SourceTable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SourceField);
    }
}
