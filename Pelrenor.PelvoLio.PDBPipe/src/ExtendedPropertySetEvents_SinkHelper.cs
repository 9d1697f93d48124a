/*
 * Receives COM Change events and relays name, value and code to the delegate in m_ChangeDelegate.
 * When no delegate is set, the event is dropped.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ExtendedPropertySetEvents_SinkHelper : ExtendedPropertySetEvents {
        
        public ExtendedPropertySetEvents_ChangeEventHandler m_ChangeDelegate;
        
        /// <summary>
        /// Starts at 0 in the constructor, and no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        
        public void Change(string name, object value, short code) {
            if ((this.m_ChangeDelegate != null)) {
                this.m_ChangeDelegate(name, value, code);
            }
        }
        
        internal ExtendedPropertySetEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
