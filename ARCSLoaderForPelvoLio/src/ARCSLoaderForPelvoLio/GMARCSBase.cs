using System;

namespace ARCSLoaderForPelvoLio
{
    /// <summary>
    /// Shared base of the loader's host commands: keeps what the host hands a command in Initialize,
    /// the warehouse the commands load charts into, and the process-wide hardware key results.
    /// </summary>
    public class GMARCSBase
    {
        /// <summary>The new (Sentinel) key has passed its check.</summary>
        public static bool keyPass_newDongle = false;
        /// <summary>The old key has passed its check.</summary>
        public static bool keyPass_oldDongle = false;
        /// <summary>The new key logged in with the demo vendor code.</summary>
        public static bool SentinelDemo = false;
        /// <summary>The new key logged in with the original vendor code.</summary>
        public static bool SentinelOrginal = false;

        private Pelrenor.PelvoLio.PelvoLio.Application _application = null;
        private Pelrenor.PelvoLio.PCmdMgr.GMViewListeners _viewListeners = null;
        private object _command = null;

        /// <summary>
        /// The warehouse chosen in the Set Warehouse dialog.
        /// </summary>
        public string Warehouse { get; set; }

        public static void OldHardwareKeyInitialization(bool keyFound)
        {
            keyPass_oldDongle = keyFound;
        }

        public static void NewHardwareKeyInitialization(bool keyFound)
        {
            keyPass_newDongle = keyFound;
        }

        public void Initialize(Pelrenor.PelvoLio.PelvoLio.Application objApplication, Pelrenor.PelvoLio.PCmdMgr.GMViewListeners objViewListeners, object command)
        {
            _application = objApplication;
            _viewListeners = objViewListeners;
            _command = command;
        }

        public void Terminate()
        {
            if (_viewListeners != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_viewListeners);

            if (_application != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_application);

            _viewListeners = null;
            _application = null;
            _command = null;
        }
    }
}
