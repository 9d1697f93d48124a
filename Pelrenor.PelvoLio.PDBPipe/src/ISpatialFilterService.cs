/*
 * Declares the spatial filter service, which adds no members of its own to the base filter service
 * contract.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10D0), Guid("41D0AC04-9F81-11D4-97CA-006097382AF3"), ComImport]
    public interface ISpatialFilterService : IGMCustomFilterService
    {
        /// <summary>
        /// Each base member is repeated with new, in the base order and with the same DispIds,
        /// because a COM import interface takes its vtable only from its own declarations.
        /// </summary>
        [DispId(0x60020001)]
        new bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        [DispId(0x60020002)]
        new void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        [DispId(0x60020003)]
        new void OnClose();
        [DispId(0x60020004)]
        new void OnBeginCompletePass();
        [DispId(0x60020005)]
        new void OnEndCompletePass();
        [DispId(0x60020006)]
        new void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        [DispId(0x60020007)]
        new bool EvaluateRecord([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
    }
}
