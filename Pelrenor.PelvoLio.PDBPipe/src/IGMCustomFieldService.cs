/*
 * Declares two COM interfaces for a custom field service. The service saves and loads its state
 * through an extended property set, checks its input recordset, sets up fields on the output
 * recordset and fills in an added field. SetupFields is handed an IGMCustomField, whose
 * CreateField builds a field by name and type, which links the two interfaces. Member order sets
 * the vtable layout and each DispId the late-bound identity, so neither may change without
 * breaking calls.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1D534CF6-10C3-11D4-8084-006008A495B4"), TypeLibType(0x10C0)]
    public interface IGMCustomFieldsService
    {
        [DispId(0x60020000)]
        string ProgID { [DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020001)]
        bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);

        [DispId(0x60020002)]
        void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);

        [DispId(0x60020003)]
        void OnClose();

        [DispId(0x60020004)]
        void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset);

        [DispId(0x60020005)]
        void SetupFields([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset, [MarshalAs(UnmanagedType.Interface), In] GRecordset pOutputRecordset, [MarshalAs(UnmanagedType.Interface), In] IGMCustomField pIGMCustomField);

        [DispId(0x60020006)]
        void PopulateField([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset, [In, MarshalAs(UnmanagedType.Interface)] GRecordset pOutputRecordset, [In, MarshalAs(UnmanagedType.Interface)] GField pAddedGField);
    }

    [TypeLibType(0x10C0), Guid("1D534CF3-10C3-11D4-8084-006008A495B4"), ComImport]
    public interface IGMCustomField
    {
        /// <summary>
        /// The subtype and the coordinate system extension are optional VARIANTs, so C# callers may
        /// omit them and pass only a name and a type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020000)]
        GField CreateField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] short shType, [MarshalAs(UnmanagedType.Struct), In, Optional] object vSubtype, [In, MarshalAs(UnmanagedType.Struct), Optional] object vCoordinateSystemExtension);
    }
}
