/*
 * Wraps a creatable COM data pipe that stays visible in the type library, since only FCanCreate is
 * set. Each extern method runs in the native object. CreateField returns a new GField from
 * optional name, type and size VARIANTs, and Import takes an input plus optional rows.
 * GetExtension looks up an IDispatch object by BSTR name, and SetFieldExtension attaches such an
 * object to a field. ClearData and ClearAll take no arguments.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("09713385-9D72-11D5-9283-0000E22B9EF0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class CustomDataPipeClass : DGMCustomDataPipe, CustomDataPipe {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GField CreateField([MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object Name, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object Type, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object Size);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetExtension([MarshalAs(UnmanagedType.BStr)] [InAttribute()] string Name);
        
        /// <summary>
        /// vInput has no OptionalAttribute, so callers must pass it; only vRows may be omitted.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern void Import([MarshalAs(UnmanagedType.Struct)] [InAttribute()] object vInput, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object vRows);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern void ClearData();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern void ClearAll();
        
        /// <summary>
        /// These by-value parameters lack InAttribute but still marshal inward only, the same as
        /// the AddFieldsPipeClass method of this name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern void SetFieldExtension([MarshalAs(UnmanagedType.Interface)] GField pAddedField, [MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.IDispatch)] object pExtension);
    }
}
