/*
 * A command object for a COM host, created under its ProgId, that the host drives through
 * lifecycle calls. Initialize builds a GMARCSBase bound to the host application, its view
 * listeners and this command, and Activate hands that same object to a modal SetWarehouseDialog.
 * CanDeactivate, Deactivate and Terminate release COM references and force garbage collection so
 * the host's objects are freed promptly. Initialize must run before Activate or Terminate, because
 * both use the base object it creates.
 */
using System;
using System.Windows.Forms;
using ARCSLoaderForPelvoLio;
using ARCSGMLoader.Dialogs;


namespace ARCSLoaderForPelvoLio
{
    /// <summary>
    /// The ProgId is the string under which COM clients create this class.
    /// </summary>
    [System.Runtime.InteropServices.ProgId("ARCSLoaderForPelvoLio.GMSetWarehouse")]
    public class GMSetWarehouse
    {

        /// <summary>
        /// Four sequential 32-bit fields, matching the Win32 RECT layout that GetWindowRect fills
        /// through the ref parameter.
        /// </summary>
        public struct RectType
        {
            public Int32 iLeft;
            public Int32 iTop;
            public Int32 iright;
            public Int32 ibottom;
        }

        // Custom Command Interface vars
        private Pelrenor.PelvoLio.PelvoLio.Application gobjGeoApp = null;
        private Pelrenor.PelvoLio.PCmdMgr.GMViewListeners mobjGeoViewListeners = null;
        /// <summary>
        /// Created in Initialize, shared with the dialog in Activate and torn down in Terminate; it
        /// is null until Initialize runs.
        /// </summary>
        private GMARCSBase baseObj;
        bool mbImDone = false;
        const Int16 HELP_CONTEXT = 1;


        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetWindowRect")]
        public static extern Int32 GetWindowRect(int hwnd, ref RectType lpRect);

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "WinHelp")]
        public static extern int WinHelp(int hwnd, string lpHelpFile, int wCommand, int dwData);




        /////////////////////////////////////////////////////////////
        // Custom Command Interface Methods
        /////////////////////////////////////////////////////////////
        public bool IsDone
        {
            get { return mbImDone; }
        }


        public void Initialize(Pelrenor.PelvoLio.PelvoLio.Application objApplication, Pelrenor.PelvoLio.PCmdMgr.GMViewListeners objViewListeners)
        {
            baseObj = new GMARCSBase();
            // Passing this lets the base object refer back to the command that owns it.
            baseObj.Initialize(objApplication, objViewListeners, this);



        } // Initialize - Method


        public void Activate()
        {

            try
            {
                 SetWarehouseDialog setw = new SetWarehouseDialog(baseObj);
                
                   
                    // ShowDialog blocks until the user closes the dialog, so Activate returns only
                    // after the warehouse dialog is finished.
                    setw.ShowDialog();
                
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the dialog is shown to the user and not
                // passed on to the host.
                System.Windows.Forms.MessageBox.Show("Exception: " + ex.Message);
            }

        } // Activate - Method


        public bool CanDeactivate(Pelrenor.PelvoLio.PelvoLio.MapWindow objViewWindow)
        {

            // Releasing PelvoLio COM objects
            System.Runtime.InteropServices.Marshal.ReleaseComObject(objViewWindow);

            return true;

        } // CanDeactivate - Method


        public bool CanEnable()
        {
            return true;
        } // CanEnable - Method


        public bool CanActivate()
        {
            return true;
        } // CanActivate - Method


        public void Deactivate()
        {
            // Collecting and then waiting for finalizers makes released COM wrappers let go of
            // their objects now, not at some later collection.
            System.GC.Collect(); // force finalization
            System.GC.WaitForPendingFinalizers();

        } // Deactivate - Method


        public void AddView(Pelrenor.PelvoLio.PelvoLio.MapWindow objViewWindow)
        {

        } // AddView - Method


        public void RemoveView(Pelrenor.PelvoLio.PelvoLio.MapWindow objViewWindow)
        {

        } // RemoveView - Method


        public void IgnoreEvents(Pelrenor.PelvoLio.PelvoLio.MapWindow objViewWindow)
        {

        } // IgnoreEvents - Method


        public void RestoreEvents(Pelrenor.PelvoLio.PelvoLio.MapWindow objViewWindow)
        {

        } // RestoreEvents - Method


        public void Terminate()
        {

            // If Initialize never ran, baseObj is null and this line throws
            // NullReferenceException.
            baseObj.Terminate();

            if (mobjGeoViewListeners != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mobjGeoViewListeners);

            if (gobjGeoApp != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(gobjGeoApp);

            System.GC.Collect(); // force finalization
            System.GC.WaitForPendingFinalizers();

        } // Terminate - Method


        public bool Help()
        {
            return false;
        } // Help - Method


        public void NotifyEndModal()
        {

        } // NotifyEndModal - Method


        public void NotifyStartModal()
        {

        } // NotifyStartModal - Method


    } // GMSetWarehouse - Class
} // ArcsLoaderForPelvolio
