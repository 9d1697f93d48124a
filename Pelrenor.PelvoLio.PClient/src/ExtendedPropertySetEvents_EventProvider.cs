/*
 * Connects managed handlers for one Change event to a COM object's connection point, and
 * disconnects them again. The constructor keeps the container. The first add_Change runs Init to
 * look up the connection point and create the helper list. Each add then advises a new sink helper
 * and stores its cookie. remove_Change finds the helper holding an equal delegate and unadvises it
 * by cookie. When that helper was the last one, it releases the connection point and clears both
 * fields, so a later add runs Init again. Adds and removes lock this instance.
 */
namespace Pelrenor.PelvoLio.PClient {
    using System.Runtime.InteropServices;
    
    internal sealed partial class ExtendedPropertySetEvents_EventProvider : ExtendedPropertySetEvents_Event, System.IDisposable {

        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pcp = null;
            System.Guid g = new System.Guid(new byte[] { 160, 205, 21, 58, 10, 68, 209, 17, 152, 17, 0, 96, 151, 45, 157, 183 });
            // FindConnectionPoint asks the container for the connection point of the outgoing
            // interface whose id is g. If it throws, m_ConnectionPoint stays null and the next
            // add_Change tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pcp));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Change(ExtendedPropertySetEvents_ChangeEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                ExtendedPropertySetEvents_SinkHelper sinkHelper = new ExtendedPropertySetEvents_SinkHelper();
                int cookie = 0;
                // Each call advises its own helper, so adding the same handler twice gives two
                // helpers with two separate cookies.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ChangeDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(ExtendedPropertySetEvents_ChangeEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    ExtendedPropertySetEvents_SinkHelper sinkHelper = ((ExtendedPropertySetEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_ChangeDelegate != null) 
                                && sinkHelper.m_ChangeDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so count > 1 means other helpers are
                        // still advised and the connection point is kept. For example, with two
                        // handlers the first removal breaks here, and the second sees count 1 and
                        // falls through to the release.
                        if ((count > 1)) {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public ExtendedPropertySetEvents_EventProvider(System.Object pContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(pContainer));
        }
        
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
