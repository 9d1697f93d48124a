// Stands in for the declarations of the host's client, basic geometry and coordinate system
// type libraries that this part lacks, and for the sink helper the interop generation gives
// ExtendedPropertySetEvents. Guids marked "new" stand in for the host's; the others are those
// the part's files give.
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PBasic
{
    [ComImport, Guid("751E4ADA-08A7-4E1B-A7E7-10F34606BAA8")] // new
    public interface point { }

    [ComImport, Guid("C47D0495-AA7B-4F75-8850-06F2D84EF12F")] // new
    public interface Points { }

    [ComImport, Guid("1A34CBAA-B88B-46CD-8624-423BF085011A")] // new
    public interface GeometryCollection { }
}

namespace Pelrenor.PelvoLio.PCSS
{
    [ComImport, Guid("894196A0-C422-489C-9CB2-F655A6DD34F6")] // new
    public interface CoordSystemsMgr { }

    [ComImport, Guid("19473078-43F7-4930-B139-D7720A881862")] // new
    public interface CoordSystem { }

    [ComImport, Guid("962846BC-0695-4C1D-97A0-DDD504467C59")] // new
    public interface AltCoordSystemPath { }
}

namespace Pelrenor.PelvoLio.PClient
{
    [ComImport, Guid("04186DA6-3BF0-43D7-8D5C-7098F161D722")] // new
    public interface GRecordset { }

    [ComImport, Guid("8AC368E3-940E-46FA-A719-904074C1B780")] // new
    public interface GField { }

    [ComImport, Guid("24726D9F-CAE9-40E5-B5FD-EFBDA37CBE1F")] // new
    public interface GDatabase { }

    [ComImport, Guid("58811FCD-6E5C-468D-9A38-23B51D7FF61F")] // new
    public interface SpatialFilter { }

    [ComImport, Guid("337B0B63-7770-4256-9818-A06632CA6CE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMClipboardEvents
    {
        void RecordProcessed(int a, string b, ref bool c);
    }

    /// <summary>
    /// Declares no RecordProcessed event in this stub. The interop-generated
    /// DGMClipboardEvents_Event declares one event for each method of DGMClipboardEvents, so here
    /// ClipboardService, which inherits it, has no event to attach a handler to.
    /// </summary>
    [ComVisible(false)]
    public interface DGMClipboardEvents_Event { }

    [ComVisible(false)]
    public delegate void DGMClipboardEvents_RecordProcessedEventHandler(int a, string b, out bool c);

    [ComImport, Guid("C714E262-685F-4F19-9659-033DE8386E56"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMConnectionEvents
    {
        void AfterDisconnect(bool a);
        void BeforeDisconnect(ref bool a);
        void AfterConnect(bool a);
        void BeforeConnect(ref bool a);
    }

    [ComVisible(false)]
    public delegate void DGMConnectionEvents_AfterDisconnectEventHandler(bool a);

    [ComVisible(false)]
    public delegate void DGMConnectionEvents_BeforeDisconnectEventHandler(out bool a);

    [ComVisible(false)]
    public delegate void DGMConnectionEvents_AfterConnectEventHandler(bool a);

    [ComVisible(false)]
    public delegate void DGMConnectionEvents_BeforeConnectEventHandler(out bool a);

    [ComVisible(false)]
    public interface _DDocSelectedObjectsEvents_Event { }

    // Guid as the part's event provider gives it in bytes.
    [ComImport, Guid("3A15CDA0-440A-11D1-9811-0060972D9DB7")]
    public interface ExtendedPropertySetEvents
    {
        void Change(string name, object value, short code);
    }

    /// <summary>
    /// Declares no Change event in this stub. In the interop-generated
    /// ExtendedPropertySetEvents_Event, an event provider backs the Change event: it advises an
    /// ExtendedPropertySetEvents_SinkHelper and keeps the connection cookie in m_dwCookie. Nothing
    /// in this stub sets m_ChangeDelegate or m_dwCookie.
    /// </summary>
    [ComVisible(false)]
    public interface ExtendedPropertySetEvents_Event { }

    [ComVisible(false)]
    public delegate void ExtendedPropertySetEvents_ChangeEventHandler(string name, object value, short code);

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ExtendedPropertySetEvents_SinkHelper : ExtendedPropertySetEvents
    {
        public ExtendedPropertySetEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change(string name, object value, short code)
        {
            if (m_ChangeDelegate != null)
                m_ChangeDelegate(name, value, code);
        }

        internal ExtendedPropertySetEvents_SinkHelper() { }
    }

    [ComImport, Guid("E921BA20-2E62-11D0-826F-080036FE2802"), CoClass(typeof(BrowseFolderDialogClass))]
    public interface BrowseFolderDialog : _DGMBrowseFolderDialog { }

    [ComImport, Guid("FD262CA1-E5B8-11CF-BBA9-080036B51902"), CoClass(typeof(ClipboardServiceClass))]
    public interface ClipboardService : UDTService, DGMClipboardEvents_Event { }

    [ComImport, Guid("0773BA4C-C79D-4868-BEB4-7170CFBD491F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface _DGMNewFileDialog { }

    [ComImport, Guid("0773BA4C-C79D-4868-BEB4-7170CFBD491F"), CoClass(typeof(NewFileDialogClass))] // new
    public interface NewFileDialog : _DGMNewFileDialog { }

    [ComImport, Guid("2249899B-A69B-4EC3-AE6D-B6F581CBAE7E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface _DGMOpenFileDialog { }

    [ComImport, Guid("2249899B-A69B-4EC3-AE6D-B6F581CBAE7E"), CoClass(typeof(OpenFileDialogClass))] // new
    public interface OpenFileDialog : _DGMOpenFileDialog { }

    [ComImport, Guid("B8E37779-DC25-438C-80CB-18E9AED95E44"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface _DGMSaveAsFileDialog { }

    [ComImport, Guid("B8E37779-DC25-438C-80CB-18E9AED95E44"), CoClass(typeof(SaveAsFileDialogClass))] // new
    public interface SaveAsFileDialog : _DGMSaveAsFileDialog { }

    [ComImport, Guid("5CEEAE62-F979-467A-867E-6489FC3FE6F4")] // new
    public interface IGMPageSetup { }

    [ComImport, Guid("5CEEAE62-F979-467A-867E-6489FC3FE6F4"), CoClass(typeof(PageSetupClass))] // new
    public interface PageSetup : IGMPageSetup { }

    [ComImport, Guid("9C1CC518-2C87-48C3-985C-8BBB5E942BED")] // new
    public interface IGMPrint { }

    [ComImport, Guid("9C1CC518-2C87-48C3-985C-8BBB5E942BED"), CoClass(typeof(PrintClass))] // new
    public interface Print : IGMPrint { }

    [ComImport, Guid("339FFABF-CCCB-44E6-9214-38ACFD47B900"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMServerTransService { }

    [ComImport, Guid("339FFABF-CCCB-44E6-9214-38ACFD47B900"), CoClass(typeof(ServerTransServiceClass))] // new
    public interface ServerTransService : DGMServerTransService { }

    [ComImport, Guid("ADAE4C76-80F5-4366-BFEE-35BB9E52A062"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMSnapService { }

    [ComImport, Guid("ADAE4C76-80F5-4366-BFEE-35BB9E52A062"), CoClass(typeof(SnapServiceClass))] // new
    public interface SnapService : DGMSnapService { }

    [ComImport, Guid("818B398E-C520-49FB-91E4-1359536E9EDE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMSpatialFilters { }

    [ComImport, Guid("818B398E-C520-49FB-91E4-1359536E9EDE"), CoClass(typeof(SpatialFiltersClass))] // new
    public interface SpatialFilters : DGMSpatialFilters { }

    [ComImport, Guid("99C0F665-ED55-4B3D-BF41-DEE1C701DEC8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface _DGMStatisticsService { }

    [ComImport, Guid("99C0F665-ED55-4B3D-BF41-DEE1C701DEC8"), CoClass(typeof(StatisticsServiceClass))] // new
    public interface StatisticsService : _DGMStatisticsService { }
}
