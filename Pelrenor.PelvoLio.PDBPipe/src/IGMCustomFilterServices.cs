/*
 * Declares two COM interfaces for custom filtering. One is a pipe that takes a set of initial
 * bookmarks as one VARIANT. The other is a filter service with save, load and close hooks, markers
 * for the start and end of a complete pass, input validation and evaluation of each record.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("CustomFilterService"), TypeLibType(0x10D0), Guid("E8E18173-95FE-11D3-A2E1-006097383113"), ComImport]
    public interface IGMCustomFilterPipe
    {
        [DispId(10), TypeLibFunc(0x40)]
        void SetInitialBookmarks([In, MarshalAs(UnmanagedType.Struct)] object vBookmarks);
    }

    [ComImport, Guid("E8E18171-95FE-11D3-A2E1-006097383113"), TypeLibType(0x10C0)]
    public interface IGMCustomFilterService
    {
        [DispId(0x60020001)]
        bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        [DispId(0x60020002)]
        void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        [DispId(0x60020003)]
        void OnClose();
        [DispId(0x60020004)]
        void OnBeginCompletePass();
        [DispId(0x60020005)]
        void OnEndCompletePass();
        [DispId(0x60020006)]
        void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        /// <summary>
        /// Returns a bool verdict for the input recordset it is given; the verdict is the method's
        /// COM return value.
        /// </summary>
        [DispId(0x60020007)]
        bool EvaluateRecord([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
    }
}
