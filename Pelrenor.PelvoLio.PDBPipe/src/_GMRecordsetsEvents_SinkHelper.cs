/*
 * Receives four COM recordset events and forwards each one to its own delegate field, doing
 * nothing when that delegate is null. The internal constructor clears every delegate and the
 * cookie, so a fresh helper relays nothing until the fields are assigned.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _GMRecordsetsEvents_SinkHelper : _GMRecordsetsEvents {
        
        public _GMRecordsetsEvents_AfterRemoveEventHandler m_AfterRemoveDelegate;
        
        public _GMRecordsetsEvents_BeforeRemoveEventHandler m_BeforeRemoveDelegate;
        
        public _GMRecordsetsEvents_AfterAppendEventHandler m_AfterAppendDelegate;
        
        public _GMRecordsetsEvents_BeforeAppendEventHandler m_BeforeAppendDelegate;
        
        public int m_dwCookie;
        
        public void AfterRemove(bool flag, Pelrenor.PelvoLio.PDBPipe.GRecordset recordset) {
            if ((this.m_AfterRemoveDelegate != null)) {
                this.m_AfterRemoveDelegate(flag, recordset);
            }
        }
        
        /// <summary>
        /// cancel reaches the handler as out, so the handler must assign it. With no handler, the
        /// caller's own value comes back unchanged.
        /// </summary>
        public void BeforeRemove(Pelrenor.PelvoLio.PDBPipe.GRecordset recordset, ref bool cancel) {
            if ((this.m_BeforeRemoveDelegate != null)) {
                this.m_BeforeRemoveDelegate(recordset, out cancel);
            }
        }
        
        /// <summary>
        /// Like AfterRemove, this passes a bool flag and the recordset, but unlike the before
        /// events it offers no way to cancel.
        /// </summary>
        public void AfterAppend(bool flag, Pelrenor.PelvoLio.PDBPipe.GRecordset recordset) {
            if ((this.m_AfterAppendDelegate != null)) {
                this.m_AfterAppendDelegate(flag, recordset);
            }
        }
        
        public void BeforeAppend(Pelrenor.PelvoLio.PDBPipe.GRecordset recordset, ref bool cancel) {
            if ((this.m_BeforeAppendDelegate != null)) {
                this.m_BeforeAppendDelegate(recordset, out cancel);
            }
        }
        
        internal _GMRecordsetsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AfterRemoveDelegate = null;
            this.m_BeforeRemoveDelegate = null;
            this.m_AfterAppendDelegate = null;
            this.m_BeforeAppendDelegate = null;
        }
    }
}
