/*
 * Wraps a creatable, hidden COM class whose only method, OnLoad, has no managed body. Its argument
 * is marshaled as an IDispatch pointer, so the object passed must expose a COM dispatch interface.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("6F959241-66D2-11D5-98A0-006097382AF3")]
    [ComImportAttribute()]
    public class AttributeFilterWrapperClass : IGMCustomPipeWrapper, AttributeFilterWrapper {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([MarshalAs(UnmanagedType.IDispatch)] [InAttribute()] object pCustomPipe);
    }
}
