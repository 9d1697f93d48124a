/*
 * Connects managed handlers for ten events of a COM object to a single connection point, and
 * disconnects them again. All ten events share one connection point and one list of sink helpers.
 * The first add of any event runs Init. Each add advises a new helper that carries only that
 * event's delegate. Each remove looks for a helper whose field for that same event equals the
 * handler, and unadvises it by its cookie. When the removed helper was the last in the list, the
 * connection point is released and both fields are cleared, so the next add of any event starts
 * over with Init. Every add and remove locks this instance.
 */
namespace Pelrenor.PelvoLio.PClient {
    using System.Runtime.InteropServices;
    
    internal sealed partial class _DDocSelectedObjectsEvents_EventProvider : _DDocSelectedObjectsEvents_Event, System.IDisposable {

        /// <summary>
        /// Set only by the constructor and read only by Init; it is never cleared, so Init can run
        /// again after a teardown.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per successful add across all ten events, in the order they were added.
        /// It is null before the first Init and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until Init and null again after the last helper is removed. The add methods test
        /// this field, while the remove methods test the list, which is cleared at the same point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pcp = null;
            System.Guid g = new System.Guid(new byte[] { 204, 42, 11, 91, 178, 52, 159, 75, 177, 221, 192, 252, 53, 103, 189, 129 });
            // Looks up the connection point for the outgoing interface whose id is g; every event
            // of this class goes through this one connection point.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pcp));
            // The list is created only after the lookup returns, so a lookup that throws leaves
            // the list null and the next add retries Init.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add__stubevent(_DDocSelectedObjectsEvents__stubeventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy setup: the first add after construction, or after the last helper was
                // removed, connects here.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie that names this
                // connection. If it throws, nothing is added to the list and the finally still
                // releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is filled in; the helper's other event fields
                // stay null. This is how the remove methods of the other events skip it.
                sinkHelper.m__stubeventDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove__stubevent(_DDocSelectedObjectsEvents__stubeventEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                // Either no add has run yet or the last helper was already removed, so there is
                // nothing to disconnect.
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                // Scans in add order and removes only the first match, so a handler added twice
                // needs two removals. If nothing matches, nothing changes.
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Delegate.Equals compares target and method, so a new delegate built from the
                    // same method and instance matches one added earlier.
                    if (((sinkHelper.m__stubeventDelegate != null) 
                                && sinkHelper.m__stubeventDelegate.Equals(h))) {
                        // Using RemoveAt inside the loop is fine here, because the loop breaks
                        // right after it and never reads the shortened list.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // The stored cookie disconnects just this helper; the other helpers keep
                        // their own cookies and stay connected.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count is the size before RemoveAt, so count > 1 means at least one
                        // helper, possibly for another event, is still advised and the shared
                        // connection point must stay. Example: with AddObject and ClearObjects
                        // handlers (count 2), removing the AddObject one breaks here. Removing the
                        // ClearObjects one later sees count 1 and tears down.
                        if ((count > 1)) {
                            break;
                        }
                        // The list is now empty, so the connection point's runtime wrapper is
                        // released and both fields are set to null.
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
        
        /// <summary>
        /// Same steps as add__stubevent, but the new helper is matched later only through
        /// m_BeforeClearObjectsDelegate.
        /// </summary>
        public void add_BeforeClearObjects(_DDocSelectedObjectsEvents_BeforeClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper has to be fully set up and in the list before the lock is released,
                // because remove_BeforeClearObjects depends on both the cookie and this field.
                sinkHelper.m_BeforeClearObjectsDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_BeforeClearObjects(_DDocSelectedObjectsEvents_BeforeClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // A helper added through another event's add method has this field null and is
                    // skipped, even if it holds the very same delegate instance.
                    if (((sinkHelper.m_BeforeClearObjectsDelegate != null) 
                                && sinkHelper.m_BeforeClearObjectsDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // This point is reached only when the list held exactly one helper, the
                        // one just removed.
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
        
        public void add_BeforeRemoveObject(_DDocSelectedObjectsEvents_BeforeRemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                // After a teardown this field is null again, so a new BeforeRemoveObject handler
                // reconnects through Init even if other events were used before.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                // Because removes take the same lock, no remove can run between this Advise and
                // the Add to the list below.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BeforeRemoveObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_BeforeRemoveObject(_DDocSelectedObjectsEvents_BeforeRemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_BeforeRemoveObjectDelegate != null) 
                                && sinkHelper.m_BeforeRemoveObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Removing a BeforeRemoveObject handler while handlers of other events
                        // remain stops here and leaves those helpers connected.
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
        
        public void add_BeforeAddObject(_DDocSelectedObjectsEvents_BeforeAddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                // The test reads m_ConnectionPoint, not the list; the teardown in the remove
                // methods nulls both.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // A null h is stored as given. The remove methods test for a non-null field first,
                // so a helper with a null field never matches.
                sinkHelper.m_BeforeAddObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_BeforeAddObject(_DDocSelectedObjectsEvents_BeforeAddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                // The list is null here after a full teardown as well as before the first add.
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_BeforeAddObjectDelegate != null) 
                                && sinkHelper.m_BeforeAddObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        // After this line m_ConnectionPoint is null, which is the state the add
                        // methods check to decide whether to run Init.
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
        
        public void add_AfterClearObjects(_DDocSelectedObjectsEvents_AfterClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                // Each AfterClearObjects handler gets its own connection, so the source sees one
                // advised sink per add, not one per event.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only m_AfterClearObjectsDelegate is filled in, which keeps this helper apart
                // from helpers of the other nine events.
                sinkHelper.m_AfterClearObjectsDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_AfterClearObjects(_DDocSelectedObjectsEvents_AfterClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // The check for a non-null field runs before Equals, so helpers added for
                    // other events, whose field is null, never cause a call on null.
                    if (((sinkHelper.m_AfterClearObjectsDelegate != null) 
                                && sinkHelper.m_AfterClearObjectsDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Example: three handlers of any events registered (count 3); removing
                        // this one leaves two, so the connection point stays.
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
        
        public void add_AfterRemoveObject(_DDocSelectedObjectsEvents_AfterRemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is copied to the helper at once; it is the only handle
                // remove_AfterRemoveObject has to disconnect this helper later.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_AfterRemoveObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_AfterRemoveObject(_DDocSelectedObjectsEvents_AfterRemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_AfterRemoveObjectDelegate != null) 
                                && sinkHelper.m_AfterRemoveObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // Teardown happens only when this event's handler was the sole helper left
                        // in the shared list.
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
        
        public void add_AfterAddObject(_DDocSelectedObjectsEvents_AfterAddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Each add appends to the end of the list, so removes find the oldest equal
                // handler first.
                sinkHelper.m_AfterAddObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_AfterAddObject(_DDocSelectedObjectsEvents_AfterAddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_AfterAddObjectDelegate != null) 
                                && sinkHelper.m_AfterAddObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // The same teardown as in every remove: release the wrapper, then null
                        // both fields so the state matches a freshly constructed provider.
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
        
        public void add_ClearObjects(_DDocSelectedObjectsEvents_ClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Each ClearObjects handler gets its own helper, added to the same list that the
                // other nine events use.
                sinkHelper.m_ClearObjectsDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_ClearObjects(_DDocSelectedObjectsEvents_ClearObjectsEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Only a helper added through add_ClearObjects with an equal delegate can
                    // match here.
                    if (((sinkHelper.m_ClearObjectsDelegate != null) 
                                && sinkHelper.m_ClearObjectsDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
        
        public void add_RemoveObject(_DDocSelectedObjectsEvents_RemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper list holds the only reference to this helper, so remove_RemoveObject
                // finds it there by its delegate field.
                sinkHelper.m_RemoveObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_RemoveObject(_DDocSelectedObjectsEvents_RemoveObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_RemoveObjectDelegate != null) 
                                && sinkHelper.m_RemoveObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // Reached with count 1: the list held only this helper, which is now
                        // unadvised and removed.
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
        
        public void add_AddObject(_DDocSelectedObjectsEvents_AddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DDocSelectedObjectsEvents_SinkHelper sinkHelper = new _DDocSelectedObjectsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // As in the other adds, any exception from Advise leaves the list and fields as
                // they were, apart from a connection point obtained by Init.
                sinkHelper.m_AddObjectDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_AddObject(_DDocSelectedObjectsEvents_AddObjectEventHandler h) {
            System.Threading.Monitor.Enter(this);
            int i = 0;
            int count = 0;
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                count = m_aEventSinkHelpers.Count;
                for (i = 0; (i < count); i = (i + 1)) {
                    _DDocSelectedObjectsEvents_SinkHelper sinkHelper = ((_DDocSelectedObjectsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((sinkHelper.m_AddObjectDelegate != null) 
                                && sinkHelper.m_AddObjectDelegate.Equals(h))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // Once this runs, the next add of any of the ten events looks up the
                        // connection point again through Init.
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
        
        /// <summary>
        /// The cast throws InvalidCastException when pContainer does not support the container
        /// interface. No connection is made until the first add.
        /// </summary>
        public _DDocSelectedObjectsEvents_EventProvider(System.Object pContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// GC.SuppressFinalize keeps the garbage collector from
        /// running a finalizer for this object later.
        /// </summary>
        public void Dispose() {
            // Dispose leaves advised helpers and the connection point as they are; disconnecting
            // happens only through the remove methods.
            System.GC.SuppressFinalize(this);
        }
    }
}
