namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;

    // 
    // This file contains the following interface wrapper definitions:
    //
    // RecordsetListener = interface
    // 

    // 
    // Interface: RecordsetListener
    // Guid:      D5A4B051-D05E-11CF-B328-08003601C5B4
    //

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D5A4B051-D05E-11CF-B328-08003601C5B4")]
    [ComImport()]
    public interface RecordsetListener
    {

        /// <summary>
        /// 
        ///             Gets called when rows of a recordset have changed.
        ///         
        /// </summary>
        /// <param name="NotificationHandle">
        /// [in]  long NotificationHandle
        ///hh: cls=N/A</param>
        /// <param name="ModifiedRs">
        /// [in]  Recordset ModifiedRs
        ///hh: cls=N/A</param>
        [DispId(0x60010000)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void RowsChanged([In] int NotificationHandle, 
            [In, MarshalAs(UnmanagedType.Interface)] GRecordset ModifiedRs);
        
        /// <summary>
        /// 
        ///             Called when a recordset's contents have changed.  This means, either the result of a refresh
        ///             ('r' or 'R' hotkey) or when feature are removed/added (the membership of a recordset has
        ///             changed).
        ///         
        /// </summary>
        /// <param name="NotificationHandle">
        /// [in]  long NotificationHandle
        ///hh: cls=N/A</param>
        /// <param name="ModifiedRs">
        /// [in]  Recordset ModifiedRs
        ///hh: cls=N/A</param>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x60010001)]
        void MembershipChanged([In] int NotificationHandle, 
            [In, MarshalAs(UnmanagedType.Interface)] GRecordset ModifiedRs);
        
        /// <summary>
        /// 
        ///             Called prior to refresh.
        ///         
        /// </summary>
        /// <param name="ModifiedRs">
        /// [in]  Recordset ModifiedRs
        ///hh: cls=N/A</param>
        [DispId(0x60010002)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CanRefresh([In, MarshalAs(UnmanagedType.Interface)] 
            GRecordset ModifiedRs);
        
        /// <summary>
        /// 
        ///             Notification when a recordset's status has changed.
        ///         
        /// </summary>
        /// <param name="ModifiedRs">
        /// [in]  Recordset ModifiedRs
        ///hh: cls=N/A</param>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x60010003)]
        void StatusChanged([In, MarshalAs(UnmanagedType.Interface)] 
            GRecordset ModifiedRs);
    }
}
