namespace Pelrenor.PelvoLio.PDBPipe {
    
    
    /// <summary>
    /// Forwards RecordProcessed from the index cache pipe to a single managed delegate.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IndexCachePipeEvents_SinkHelper : _IndexCachePipeEvents {
        
        public _IndexCachePipeEvents_RecordProcessedEventHandler m_RecordProcessedDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// cancelRemainingRecords goes to the handler as out, so it must be set there; without a
        /// handler the caller's value stays unchanged.
        /// </summary>
        public void RecordProcessed(int numberOfRecordsProcessed, ref bool cancelRemainingRecords) {
            if ((this.m_RecordProcessedDelegate != null)) {
                this.m_RecordProcessedDelegate(numberOfRecordsProcessed, out cancelRemainingRecords);
            }
        }
        
        internal _IndexCachePipeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_RecordProcessedDelegate = null;
        }
    }
}
