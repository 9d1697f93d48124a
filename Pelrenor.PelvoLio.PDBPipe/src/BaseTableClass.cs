/*
 * Wraps a creatable COM table object, and every method is an extern call into the native object.
 * AppendRows adds rows by count. Row numbers and bookmarks convert in both directions, and
 * BroadcastChanges takes no input.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("52393AE3-FDDC-11D0-8CB5-080036ADCA02")]
    [ComImportAttribute()]
    public class BaseTableClass : DGMBaseTable, BaseTable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743819)]
        public virtual extern void AppendRows([InAttribute()] int Count);
        
        /// <summary>
        /// The bookmark travels as a SAFEARRAY passed by reference. The Array returned by
        /// GetBookmarkFromRowNumber has the same type this method takes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743820)]
        public virtual extern int GetRowNumberFromBookmark([InAttribute()] ref System.Array ppsach);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743821)]
        public virtual extern System.Array GetBookmarkFromRowNumber([InAttribute()] int RowNumber);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743822)]
        public virtual extern void BroadcastChanges();
    }
}
