/*
 * Declares the value list filter service, which adds no members of its own to the base filter
 * service contract.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10D0), Guid("6481EF70-D31D-46FD-9AB3-AADCB214D7F2"), ComImport]
    public interface IValueListFilterService : IGMCustomFilterService
    {
        /// <summary>
        /// The base members are declared again, in the same order and with the same DispIds, so
        /// that vtable calls through this interface reach the matching base slots.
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
