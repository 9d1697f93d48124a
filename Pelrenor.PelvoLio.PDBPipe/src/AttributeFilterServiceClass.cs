/*
 * Wraps a creatable COM class that is hidden in the type library, and each extern method forwards
 * to the native object created from the GuidAttribute CLSID. OnLoad and OnSave both take an
 * ExtendedPropertySet. OnClose and a begin/end pair take no arguments, and two methods receive an
 * input GRecordset.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("5161EB31-D756-11D4-939F-0060973D48EE")]
    [ComImportAttribute()]
    public class AttributeFilterServiceClass : IAttributeFilterService, AttributeFilterService {
        
        /// <summary>
        /// OnSave returns a bool while OnLoad, given the same ExtendedPropertySet type, returns
        /// nothing. The bool comes back from COM as a VARIANT_BOOL.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743809)]
        public virtual extern bool OnSave([MarshalAs(UnmanagedType.Interface)] [InAttribute()] ExtendedPropertySet pIExtendedPropertySet);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743810)]
        public virtual extern void OnLoad([MarshalAs(UnmanagedType.Interface)] [InAttribute()] ExtendedPropertySet pIExtendedPropertySet);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743811)]
        public virtual extern void OnClose();
        
        /// <summary>
        /// OnBeginCompletePass and OnEndCompletePass take no arguments, so any state carried
        /// between them lives in the native object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743812)]
        public virtual extern void OnBeginCompletePass();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743813)]
        public virtual extern void OnEndCompletePass();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743814)]
        public virtual extern void ValidateInputs([MarshalAs(UnmanagedType.Interface)] [InAttribute()] GRecordset pInputGRecordset);
        
        /// <summary>
        /// ValidateInputs returns nothing for a GRecordset, whereas this method returns a bool for
        /// one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743815)]
        public virtual extern bool EvaluateRecord([MarshalAs(UnmanagedType.Interface)] [InAttribute()] GRecordset pInputGRecordset);
    }
}
