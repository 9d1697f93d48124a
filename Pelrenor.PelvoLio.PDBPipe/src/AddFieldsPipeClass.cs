/*
 * Exposes a creatable COM class to .NET: ComImport makes the runtime create the native object from
 * the CLSID in GuidAttribute. Each extern InternalCall method has no managed body, so a call goes
 * straight to that object. Fields are added through three Add methods, and each hands the new
 * GField back through an out parameter. SetFieldExtension then takes such an added field together
 * with a BSTR name and an IDispatch extension object. CriteriaChanged takes and returns nothing.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    [DefaultMemberAttribute("FieldProviderCallback")]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("96E481B3-BD98-11D0-8CA0-080036ADCA02")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class AddFieldsPipeClass : DGMAddFieldsPipe, AddFieldsPipe {
        
        /// <summary>
        /// Each optional object argument travels as a VARIANT. When a C# caller omits one,
        /// Type.Missing is passed, and the marshaler sends it as a missing-parameter VARIANT rather
        /// than an empty one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern void AddReadOnlyField([MarshalAs(UnmanagedType.Interface)] out GField NewField, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object Collating, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceDatabase, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceTable, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceField);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern void AddReadWriteField([MarshalAs(UnmanagedType.Interface)] out GField NewField, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object Collating, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceDatabase, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceTable, [MarshalAs(UnmanagedType.Struct)] [InAttribute()] [OptionalAttribute()] object SourceField);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern void CriteriaChanged();
        
        /// <summary>
        /// Unlike the other Add methods, this one has no optional arguments and needs an existing
        /// GField as input. The bool goes across as a COM VARIANT_BOOL.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        public virtual extern void AddDelegateField([MarshalAs(UnmanagedType.Interface)] out GField ppNewField, [MarshalAs(UnmanagedType.Interface)] [InAttribute()] GField pInputField, [InAttribute()] bool vbMaintainAttributes);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        public virtual extern void SetFieldExtension([MarshalAs(UnmanagedType.Interface)] [InAttribute()] GField pAddedField, [MarshalAs(UnmanagedType.BStr)] [InAttribute()] string bstrName, [MarshalAs(UnmanagedType.IDispatch)] [InAttribute()] object pExtension);
    }
}
