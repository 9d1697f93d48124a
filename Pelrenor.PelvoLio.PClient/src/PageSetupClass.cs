namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;

    // 
    // This file contains the following class wrapper definitions:
    //
    // PageSetupClass = class
    // 

    // 
    // CoClass:   PageSetupClass
    // Guid:      79455181-A9A2-11CF-9C88-08003601E60F
    //

    [TypeLibType((short)18)]
    [Guid("79455181-A9A2-11CF-9C88-08003601E60F")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class PageSetupClass : IGMPageSetup, PageSetup
    {

        /// <summary>
        /// 
        ///             Accepts the calling application and the view listener
        ///             (view tracker).
        ///         
        /// </summary>
        [DispId(0x60030020)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.IDispatch)] 
            object theApplication, [In, MarshalAs(UnmanagedType.IDispatch)] 
            object theViewListener);
        
        /// <summary>
        /// 
        ///             Activates the page setup command.
        ///         
        /// </summary>
        [DispId(0x60030024)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void Activate();
        
        /// <summary>
        /// 
        ///             Determines whether a command can be deactivated.
        ///
        ///             Return Value: A boolean value indicating whether a command can be deactivated. 
        ///         
        /// </summary>
        [DispId(0x60030028)]
        [TypeLibFunc((short)0x40)]
        public virtual extern bool CanDeactivate([In, MarshalAs(UnmanagedType.IDispatch)] 
            object pViewWindow);
        
        /// <summary>
        /// 
        ///             Determines whether the command can be enabled at this time.
        ///
        ///             Return Value: A boolean value indicating whether a command can be enabled. 
        ///         
        /// </summary>
        [DispId(0x6003002c)]
        [TypeLibFunc((short)0x40)]
        public virtual extern bool CanEnable();
        
        /// <summary>
        /// 
        ///             Determines whether the command can be activated at this time.
        ///
        ///             Return Value: A boolean value indicating whether a command can be activated. 
        ///         
        /// </summary>
        [DispId(0x60030030)]
        [TypeLibFunc((short)0x40)]
        public virtual extern bool CanActivate();
        
        /// <summary>
        /// 
        ///             Deactivates the command.
        ///         
        /// </summary>
        [DispId(0x60030034)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void Deactivate();
        
        /// <summary>
        /// 
        ///             Invoked when a view has been added.
        ///         
        /// </summary>
        [DispId(0x60030038)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void AddView([In, MarshalAs(UnmanagedType.IDispatch)] 
            object theView);
        
        /// <summary>
        /// 
        ///             Invoked when a view has been closed so it is no longer active
        ///         
        /// </summary>
        [DispId(0x6003003c)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void RemoveView([In, MarshalAs(UnmanagedType.IDispatch)] 
            object theView);
        
        /// <summary>
        /// 
        ///             Deactivates all the events that a command might hook to when processing an event on the MapWindow
        ///         
        /// </summary>
        [DispId(0x60030040)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void IgnoreEvents([In, MarshalAs(UnmanagedType.IDispatch)] 
            object theView);
        
        /// <summary>
        /// 
        ///             Restores all of the events that were previously deactivated (if any).
        ///         
        /// </summary>
        [DispId(0x60030044)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void RestoreEvents([In, MarshalAs(UnmanagedType.IDispatch)] 
            object theView);
        
        /// <summary>
        /// 
        ///             Releases any references to the application and organizes an orderly
        ///             shut down for the extension.
        ///         
        /// </summary>
        [DispId(0x60030048)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void Terminate();
        
        /// <summary>
        /// 
        ///             Displays the page setup dialog and writes modified
        ///             settings to the description.
        ///         
        /// </summary>
        [DispId(1)]
        [TypeLibFunc((short)0x40)]
        public virtual extern void PageSetup([In, MarshalAs(UnmanagedType.IDispatch)] 
            object pMapView, [In, MarshalAs(UnmanagedType.IDispatch)] 
            object pDispPrefSet, [In, MarshalAs(UnmanagedType.BStr)] 
            string appName, [In, MarshalAs(UnmanagedType.BStr)] 
            string helpFileName, [In, MarshalAs(UnmanagedType.IDispatch)] 
            object pUOM);
    }
}
