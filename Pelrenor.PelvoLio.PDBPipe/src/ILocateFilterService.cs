/*
 * Declares the locate filter service, a filter service that can also take initial bookmarks.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10D0), Guid("4A1355AB-BC2C-4D28-B2CE-2CFAFFB80716"), ComImport]
    public interface ILocateFilterService : IGMCustomFilterService
    {
        /// <summary>
        /// The base members are restated in order with the same DispIds so the vtable slots line up
        /// with the base interface; dropping or reordering one would misroute calls.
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
        /// <summary>
        /// This is the one added member, placed after the inherited slots; the bookmark list comes
        /// in as a single VARIANT.
        /// </summary>
        [DispId(0x60030000)]
        void SetInitialBookmarks([In, MarshalAs(UnmanagedType.Struct)] object BookmarkList);
    }
}
