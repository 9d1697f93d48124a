/*
 * Declares a dual COM callback for recordset events: setup, a field being added, property
 * validation, load, update, close, and the start and end of a complete pass.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("690891D0-271D-11D1-9757-006097383113"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(0x190), ComImport]
    public interface IFieldProviderCallback
    {
        [TypeLibFunc(0x40)]
        void SetupRecordset();
        [TypeLibFunc(0x40)]
        void PopulateField([In, MarshalAs(UnmanagedType.Interface)] GField AddedField);
        [TypeLibFunc(0x40)]
        void ValidatePropertySet();
        [TypeLibFunc(0x40)]
        void RecordsetClosed();
        [TypeLibFunc(0x40)]
        void RecordsetUpdateCalled();
        [TypeLibFunc(0x40)]
        void RecordsetLoaded([MarshalAs(UnmanagedType.Interface), In] AddFieldsPipe AddFieldsPipe);
        [TypeLibFunc(0x40)]
        void BeginCompletePass();
        [TypeLibFunc(0x40)]
        void EndCompletePass();
    }
}
