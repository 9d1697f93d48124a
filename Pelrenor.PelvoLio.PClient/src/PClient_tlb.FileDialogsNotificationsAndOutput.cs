/*
 * Declares the managed side of COM types from a type library; none of these types has a managed
 * implementation, and every call passes through the COM interop layer to the native object. Two
 * creatable dialog classes each expose only an extern Show method. The Notification interface
 * works through handles: AddListener returns a handle, and that same handle must be passed to the
 * GetNext change methods and to RemoveListener. The OriginatingPipe interface exposes an output
 * recordset plus table, filter, spatial and geometry-field selection settings. Integer constants
 * and small enums give the values that these members pass as plain numbers.
 */
namespace Pelrenor.PelvoLio.PClient {
    using System;
    
    
    /// <summary>
    /// ComImport with a Guid makes `new NewFileDialogClass()` activate the COM class registered
    /// under that CLSID. ClassInterfaceType.None means no class interface is generated, so callers
    /// reach the object only through the interfaces it lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("E921BA25-2E62-11D0-826F-080036FE2802")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class NewFileDialogClass : _DGMNewFileDialog, NewFileDialog {
        
        /// <summary>
        /// InternalCall with extern means there is no managed body: the runtime forwards the call
        /// to the COM object's Show. The DispId is used only when the call is late-bound through
        /// IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        public virtual extern void Show();
    }
    
    /// <summary>Source interface for RecordsetListeners.</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("D5A4B050-D05E-11CF-B328-08003601C5B4")]
    public interface Notification {
        
        /// <summary>
        /// The listener is passed to COM as an interface pointer. The handle returned in
        /// NotificationHandle is the key that later calls take, so keep it for
        /// GetNextMembershipChange, GetNextRowChange and RemoveListener.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void AddListener([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RecordsetListener Listener, out int NotificationHandle);
        
        /// <summary>
        /// Takes the handle that AddListener produced, not the listener object itself.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void RemoveListener([System.Runtime.InteropServices.In()] int NotificationHandle);

        /// <summary>
        /// Returned as a raw int rather than an enum, so the compiler cannot check callers'
        /// comparisons against the integer constants declared alongside this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int MembershipStatus {
            // A property's get and set share one DispId and are told apart by the IDispatch invoke
            // kind, so the accessor repeats the property's DispId.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Because PreserveSig is not set, a failing
        /// HRESULT from the native call surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void BroadcastMembershipChange();
        
        /// <summary>
        /// Both outputs are filled per handle. Type is a plain int, and Bookmark arrives as a
        /// SAFEARRAY marshalled to System.Array whose element type is not declared here, so callers
        /// must inspect it at runtime.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void GetNextMembershipChange([System.Runtime.InteropServices.In()] int NotificationHandle, out int Type, out System.Array Bookmark);
        
        /// <summary>
        /// Same shape as GetNextMembershipChange, but it is a separate vtable slot. A failing
        /// HRESULT becomes an exception, not a return value.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void GetNextRowChange([System.Runtime.InteropServices.In()] int NotificationHandle, out int Type, out System.Array Bookmark);

        /// <summary>
        /// Like MembershipStatus, this is an untyped int. The status constants 1, 2 and 4 are
        /// distinct bits, so a value such as 6 breaks down uniquely into 2 and 4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        int Status {
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
        }
        
        /// <summary>
        /// Declaration order matters in this interface: members of a COM interface are mapped to
        /// vtable slots in the order they are declared, so inserting or reordering entries shifts
        /// every later slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void Reopen();
    }
    
    /// <summary>Constants for Notification</summary>
    public abstract class NotificationConstants {
        
        /// <summary>Row has been deleted.</summary>
        public const int gmnRowDeleted = 1;
        
        /// <summary>Row has been modified.</summary>
        public const int gmnRowModified = 2;
        
        /// <summary>Membership has been increased by one or more.</summary>
        public const int gmnMemberAdded = 3;
        
        /// <summary>Membership has been decreased by one or more.</summary>
        public const int gmnMemberRemoved = 4;

        /// <summary>Data is up-to-date.</summary>
        public const int gmnUpToDate = 1;
        
        /// <summary>Unknown.</summary>
        public const int gmnStatusUnknown = 2;
        
        /// <summary>A query is still returning data.</summary>
        public const int gmnStatusRecordsetOpen = 1;

        /// <summary>Rows in the recordset have been affected (by edit, delete, or insert).</summary>
        public const int gmnStatusRowChanges = 2;
        
        /// <summary>Rows have been added to or removed from the recordset.</summary>
        public const int gmnStatusMembershipChanges = 4;
    }
    
    /// <summary>Opens a file previously created with New File</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("E921BA23-2E62-11D0-826F-080036FE2802")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class OpenFileDialogClass : _DGMOpenFileDialog, OpenFileDialog {
        
        /// <summary>
        /// Same pattern as the other dialog's Show, but under a different DispId. Late-bound
        /// callers must use the number declared on each class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        public virtual extern void Show();
    }
    
    /// <summary>
    ///   Default COM interface for the OriginatingPipe object. It is the component responsible for sending data from PelvoLio to an external object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9A29052-D2E4-11CF-B32A-08003601C5B4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDual))]
    public interface OriginatingPipe {
        /// <summary>
        ///   Input recordset to the object that will be modified by UI
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        GRecordset OutputRecordset {
            // Read-only and marshalled as a COM interface pointer, so the caller receives a
            // runtime-callable wrapper typed as GRecordset.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>Gets and sets the Table from which the recordset is selected.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        string Table {
            // BStr marshalling converts the native BSTR to a .NET string on return.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // On set, the .NET string is converted to a BSTR, and a null string marshals as a null
            // BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>Gets and sets the attribute filter of the selection set.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        string Filter {
            // The getter returns the current filter as a string converted from a BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The filter text is passed to COM as a BSTR in one direction only.
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>Gets and sets the geometry operator for the selection set.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        object SpatialOperator {
            // UnmanagedType.Struct on an object means VARIANT. The value can be any
            // VARIANT-convertible type: for example, an int becomes VT_I4 and a string becomes
            // VT_BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Whatever object the caller assigns is wrapped in a VARIANT, and null goes across as
            // an empty VARIANT.
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>Gets and sets the geometry filter for the selection set.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        object SpatialFilter {
            // Also typed as a VARIANT, so no geometry type is enforced on the managed side.
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Any assignment compiles, so a wrong value type is only reported by the native
            // object.
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        ///   Sets the name of the geometry field to use for the selection set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        object GeometryFieldName {
            // Although it holds a name, this is a VARIANT rather than a BSTR, so a non-string
            // value also compiles.
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Setting it wraps the value in a VARIANT, just as the spatial setters do.
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        ///   Gets the ADO connection associated with this pipe. May be NULL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        object Connection {
            // Marshalled as IDispatch, so the caller gets an untyped object that needs late
            // binding, such as dynamic, to be used.
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        ///   Gets and sets the Mode in which the UI should alter the recordset.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        OriginatingPipeModeConstants Mode {
            // Hidden from type-library browsers but callable as normal. The enum crosses the
            // boundary as its underlying 32-bit integer.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            get;
            // Any int cast to the enum can be passed; the only named values are 1 and 2.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Values start at 1, so default(OriginatingPipeModeConstants), which is 0, matches no named
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum OriginatingPipeModeConstants {
        /// <summary>
        /// Value 1 is the dynaset mode.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmopmDynaset = 1,
        /// <summary>
        /// Value 2 is the snapshot mode.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmopmSnapshot = 2,
    }
    
    /// <summary>
    /// As with the other enums, 0 is not a named value here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum OutputFormatConstants {
        /// <summary>
        /// The ASCII format is value 1.
        /// </summary>
        gmlsOutputASCII = 1,
        /// <summary>
        /// The XML format is value 2.
        /// </summary>
        gmlsOutputXML = 2,
    }
    
    /// <summary>
    /// This is a two-value enum whose default of 0 is unnamed.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum OutputModeConstants {
        /// <summary>
        /// Overwrite is value 1.
        /// </summary>
        gmlsOverwrite = 1,
        /// <summary>
        /// Append is value 2.
        /// </summary>
        gmlsAppend = 2,
    }
}
