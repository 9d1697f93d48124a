/*
 * Adapts event interfaces to .NET delegates. Each sealed sink class implements one event
 * interface, and each of its methods checks a matching public delegate field: if the field is set
 * it calls the delegate with the same arguments, and if not it returns without doing anything.
 * Code in this assembly creates a sink through its internal constructor, assigns the delegates it
 * needs, and can keep an int in m_dwCookie. The two classes share no state. Ref bool parameters
 * are handed to the delegates as out, so a handler's value flows back to the caller.
 */
namespace Pelrenor.PelvoLio.PClient
{
    using SuppressUnmanagedCodeSecurityAttribute = System.Security.SuppressUnmanagedCodeSecurityAttribute;
    using ClassInterfaceAttribute = System.Runtime.InteropServices.ClassInterfaceAttribute;
    using ClassInterfaceType = System.Runtime.InteropServices.ClassInterfaceType;
    using ComSourceInterfacesAttribute = System.Runtime.InteropServices.ComSourceInterfacesAttribute;
    
    
    #region DGMConnectionEvents_SinkHelper Class
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface and no generated
    /// class interface, so calls arrive through the interface methods below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DGMConnectionEvents_SinkHelper : DGMConnectionEvents
    {
        /// <summary>
        /// Each delegate field holds one reference, which may itself be a combined multicast
        /// delegate. Assigning a new value replaces the earlier handler, and null makes the
        /// matching method do nothing.
        /// </summary>
        public DGMConnectionEvents_AfterDisconnectEventHandler m_AfterDisconnectDelegate;
        
        public DGMConnectionEvents_BeforeDisconnectEventHandler m_BeforeDisconnectDelegate;
        
        public DGMConnectionEvents_AfterConnectEventHandler m_AfterConnectDelegate;
        
        public DGMConnectionEvents_BeforeConnectEventHandler m_BeforeConnectDelegate;
        
        /// <summary>
        /// Starts at zero and is neither read nor changed anywhere in this class. It is public so
        /// that owning code can store a value alongside the sink.
        /// </summary>
        public int m_dwCookie;
        
        public void AfterDisconnect(bool a)
        {
            if ((this.m_AfterDisconnectDelegate != null))
            {
                this.m_AfterDisconnectDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Passing a as out forces the handler to assign it, and that value goes back through the
        /// ref to the caller. For example, if the caller passes true and the handler sets false,
        /// the caller sees false. With no handler, a keeps the caller's value.
        /// </summary>
        public void BeforeDisconnect(ref System.Boolean a)
        {
            if ((this.m_BeforeDisconnectDelegate != null))
            {
                this.m_BeforeDisconnectDelegate(out a);
                return;
            }
        }
        
        public void AfterConnect(bool a)
        {
            if ((this.m_AfterConnectDelegate != null))
            {
                this.m_AfterConnectDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Same out-to-ref forwarding as BeforeDisconnect, so the handler's assignment is what the
        /// caller receives.
        /// </summary>
        public void BeforeConnect(ref System.Boolean a)
        {
            if ((this.m_BeforeConnectDelegate != null))
            {
                this.m_BeforeConnectDelegate(out a);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can construct sinks. The explicit zero and nulls match
        /// the fields' default values.
        /// </summary>
        internal DGMConnectionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AfterDisconnectDelegate = null;
            this.m_BeforeDisconnectDelegate = null;
            this.m_AfterConnectDelegate = null;
            this.m_BeforeConnectDelegate = null;
        }
    }
    #endregion
    
    #region _DDocSelectedObjectsEvents_SinkHelper Class
    /// <summary>
    /// Applies the same pattern to selection events: ten delegate fields map one-to-one onto ten
    /// interface methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DDocSelectedObjectsEvents_SinkHelper : _DDocSelectedObjectsEvents
    {
        public _DDocSelectedObjectsEvents__stubeventEventHandler m__stubeventDelegate;
        
        public _DDocSelectedObjectsEvents_BeforeClearObjectsEventHandler m_BeforeClearObjectsDelegate;
        
        public _DDocSelectedObjectsEvents_BeforeRemoveObjectEventHandler m_BeforeRemoveObjectDelegate;
        
        public _DDocSelectedObjectsEvents_BeforeAddObjectEventHandler m_BeforeAddObjectDelegate;
        
        public _DDocSelectedObjectsEvents_AfterClearObjectsEventHandler m_AfterClearObjectsDelegate;
        
        public _DDocSelectedObjectsEvents_AfterRemoveObjectEventHandler m_AfterRemoveObjectDelegate;
        
        public _DDocSelectedObjectsEvents_AfterAddObjectEventHandler m_AfterAddObjectDelegate;
        
        public _DDocSelectedObjectsEvents_ClearObjectsEventHandler m_ClearObjectsDelegate;
        
        public _DDocSelectedObjectsEvents_RemoveObjectEventHandler m_RemoveObjectDelegate;
        
        public _DDocSelectedObjectsEvents_AddObjectEventHandler m_AddObjectDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Takes no arguments and forwards to m__stubeventDelegate in the same way as the other
        /// methods.
        /// </summary>
        public void _stubevent()
        {
            if ((this.m__stubeventDelegate != null))
            {
                this.m__stubeventDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The handler must assign a, and that value reaches the caller. If no handler is set, the
        /// caller's value is left unchanged.
        /// </summary>
        public void BeforeClearObjects(ref System.Boolean a)
        {
            if ((this.m_BeforeClearObjectsDelegate != null))
            {
                this.m_BeforeClearObjectsDelegate(out a);
                return;
            }
        }
        
        /// <summary>
        /// Object a is passed through unchanged with no type check. b follows the out rule, so the
        /// handler must write it and the caller receives what it wrote.
        /// </summary>
        public void BeforeRemoveObject(object a, ref System.Boolean b)
        {
            if ((this.m_BeforeRemoveObjectDelegate != null))
            {
                this.m_BeforeRemoveObjectDelegate(a, out b);
                return;
            }
        }
        
        public void BeforeAddObject(object a, ref System.Boolean b)
        {
            if ((this.m_BeforeAddObjectDelegate != null))
            {
                this.m_BeforeAddObjectDelegate(a, out b);
                return;
            }
        }
        
        public void AfterClearObjects(bool a)
        {
            if ((this.m_AfterClearObjectsDelegate != null))
            {
                this.m_AfterClearObjectsDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Both arguments are passed by value, so nothing the handler changes flows back to the
        /// caller.
        /// </summary>
        public void AfterRemoveObject(object a, bool b)
        {
            if ((this.m_AfterRemoveObjectDelegate != null))
            {
                this.m_AfterRemoveObjectDelegate(a, b);
                return;
            }
        }
        
        public void AfterAddObject(object a, bool b)
        {
            if ((this.m_AfterAddObjectDelegate != null))
            {
                this.m_AfterAddObjectDelegate(a, b);
                return;
            }
        }
        
        public void ClearObjects()
        {
            if ((this.m_ClearObjectsDelegate != null))
            {
                this.m_ClearObjectsDelegate();
                return;
            }
        }
        
        public void RemoveObject(object a)
        {
            if ((this.m_RemoveObjectDelegate != null))
            {
                this.m_RemoveObjectDelegate(a);
                return;
            }
        }
        
        public void AddObject(object a)
        {
            if ((this.m_AddObjectDelegate != null))
            {
                this.m_AddObjectDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Resets all ten delegate fields and the cookie, so no event reaches a handler until code
        /// in this assembly assigns one.
        /// </summary>
        internal _DDocSelectedObjectsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m__stubeventDelegate = null;
            this.m_BeforeClearObjectsDelegate = null;
            this.m_BeforeRemoveObjectDelegate = null;
            this.m_BeforeAddObjectDelegate = null;
            this.m_AfterClearObjectsDelegate = null;
            this.m_AfterRemoveObjectDelegate = null;
            this.m_AfterAddObjectDelegate = null;
            this.m_ClearObjectsDelegate = null;
            this.m_RemoveObjectDelegate = null;
            this.m_AddObjectDelegate = null;
        }
    }
    #endregion
}
