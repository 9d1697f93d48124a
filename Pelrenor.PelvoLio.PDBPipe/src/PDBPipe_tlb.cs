/*
 * Declares managed wrappers for COM classes and enums of a pipe and function library so .NET code
 * can create those COM objects and call them. Each class is marked ComImport with a Guid, so
 * constructing one with new asks COM to create the object registered under that class ID. Each
 * extern method has no managed body and forwards to an interface member of that COM object.
 * Parameters marked Struct travel as VARIANTs, Interface or IDispatch ones as COM interface
 * pointers, and BStr strings as BSTRs. IndexCachePipeClass names _IndexCachePipeEvents as its
 * event source, so handlers attach through _IndexCachePipeEvents_Event, while QueriesClass and
 * QueryFoldersClass get foreach support from a custom marshaler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{

    /// <summary>
    /// FCanCreate marks the class as creatable in the type library and FHidden keeps it out of
    /// object browsers; ClassInterfaceType.None adds no class interface, so callers reach the
    /// object through IInMemoryRecordset and InMemoryRecordset.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DCB2382-3BF0-11D1-9211-006097383187")]
    [ComImport()]
    public class InMemoryRecordsetClass : IInMemoryRecordset, InMemoryRecordset
    {
        
        /// <summary>
        /// All four arguments are optional VARIANTs; C# passes an omitted one as Type.Missing,
        /// which COM receives as a missing argument rather than as null. TypeLibFunc 64 is
        /// FuncFlags.FHidden, which hides the method from browsers but not from callers, and the
        /// result comes back as a GField interface pointer.
        /// </summary>
        [DispId(1610743809)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GField AddReadOnlyField([In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Collating, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceDatabase, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceTable, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceField);
        
        
        /// <summary>
        /// Takes the same optional VARIANT arguments as AddReadOnlyField and also returns a GField;
        /// the two differ in DispId and so in which COM member is reached.
        /// </summary>
        [DispId(1610743810)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GField AddReadWriteField([In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Collating, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceDatabase, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceTable, [In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object SourceField);
    }
    
    /// Event Interfaces Definitions (Coclasses) reside in following class(es):
    /// ['_IndexCachePipeEvents']
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("09713388-9D72-11D5-9283-0000E22B9EF0")]
    [ComSourceInterfaces("Pelrenor.PelvoLio.PDBPipe._IndexCachePipeEvents\0\0")]
    [ComImport()]
    public class IndexCachePipeClass : DGMIndexCachePipe, IndexCachePipe, _IndexCachePipeEvents_Event
    {
        /// <summary>
        /// Name is an optional VARIANT and may be left out; the new index comes back as a GIndex
        /// interface pointer.
        /// </summary>
        [DispId(6)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GIndex CreateIndex([In, Optional, MarshalAs(UnmanagedType.Struct)] System.Object Name);

        /// <summary>
        /// Unlike CreateIndex, vbstrIndex is required, though it still travels as a VARIANT; a
        /// failing HRESULT from the COM call is thrown as an exception, since the method returns
        /// nothing.
        /// </summary>
        [DispId(7)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ActivateIndex([In, MarshalAs(UnmanagedType.Struct)] System.Object vbstrIndex);
    }

    /// <summary>
    /// Its members take an ExtendedPropertySet, a GRecordset or nothing; any order in which they
    /// must be called is set by the COM object, because this class only forwards calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A116D9EA-C81C-48B5-98AD-FE185CA91E50")]
    [ComImport()]
    public class LocateFilterServiceClass : ILocateFilterService, LocateFilterService
    {
        
        /// <summary>
        /// The return has no MarshalAs, so it uses the COM-interop default for bool, a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        
        /// <summary>
        /// Takes the same ExtendedPropertySet interface type as OnSave but returns nothing.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnClose();
        
        /// <summary>
        /// OnBeginCompletePass and OnEndCompletePass take no arguments, so whatever state they set
        /// is held inside the COM object.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnBeginCompletePass();
        
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnEndCompletePass();
        
        /// <summary>
        /// A failure here can surface only as an exception from a failing HRESULT, since the method
        /// returns void.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        
        /// <summary>
        /// Takes the same GRecordset type as ValidateInputs and returns a bool marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool EvaluateRecord([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        
        /// <summary>
        /// BookmarkList is a VARIANT, so an array or other value is passed without conversion to a
        /// fixed managed type; its DispId lies outside the run used by the other members of this
        /// class.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInitialBookmarks([In, MarshalAs(UnmanagedType.Struct)] System.Object BookmarkList);
    }

    /// <summary>
    /// The wrapper takes the pipe it works with as an IDispatch pointer rather than as a typed
    /// interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("490735AB-9D79-4240-8DAB-3F069D830D9F")]
    [ComImport()]
    public class LocateFilterWrapperClass : IGMCustomPipeWrapper, LocateFilterWrapper
    {
        
        /// <summary>
        /// Has no DispId, unlike most methods in this file; the call still goes to the COM object
        /// through the interface member it implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.IDispatch)] System.Object pCustomPipe);
    }
    
    
    /// <summary>
    /// DefaultMember names Value as the default member for reflection and late-bound callers. Four
    /// function-package classes share this shape, with the same member names and DispIds 6, 7, 8, 9
    /// and 14, and differ only in class ID and second interface.
    /// </summary>
    [System.Reflection.DefaultMember("Value")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75AF7871-4EE9-11D5-A406-080036872004")]
    [ComImport()]
    public class LogicalFunctionsClass : IGMCustomFunctionPackage, LogicalFunctions
    {
        
        /// <summary>
        /// MoveNext, Reset, Validate and Close take no arguments, so their effect is held in the
        /// COM object.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// ActiveFunctionIndex is a plain 32-bit int, and the definition returns as a VARIANT
        /// unwrapped into object, so the caller must cast or inspect it.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
    
    
    /// <summary>
    /// Members and DispIds match LogicalFunctionsClass; which functions it offers depends on the
    /// COM class its Guid selects.
    /// </summary>
    [System.Reflection.DefaultMember("Value")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75AF7873-4EE9-11D5-A406-080036872004")]
    [ComImport()]
    public class MathFunctionsClass : IGMCustomFunctionPackage, MathFunctions
    {
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// Same contract as LogicalFunctionsClass.GetFunctionDefinition: int index in, VARIANT out
        /// as object.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
    
    /// <summary>
    /// Another function package with the same members and DispIds as LogicalFunctionsClass,
    /// differing in class ID and in the MiscFunctions interface.
    /// </summary>
    [System.Reflection.DefaultMember("Value")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75AF7872-4EE9-11D5-A406-080036872004")]
    [ComImport()]
    public class MiscFunctionsClass : IGMCustomFunctionPackage, MiscFunctions
    {
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
    
    //================================================================
    // Enums
    //================================================================

    [Guid("097133FB-9D72-11D5-9283-0000E22B9EF0")]
    public enum OutputSchemaModeConstants
    {
        /// <summary>
        /// Value 0 is also default(OutputSchemaModeConstants), so an unset field or variable of
        /// this type reads as gmosmFirstRecordset.
        /// </summary>
        gmosmFirstRecordset = 0,
        gmosmUnionAllRecordsets = 1,
        gmosmIntersectAllRecordsets = 2,
    }
    
    /// <summary>
    /// The enum passes to COM as its integer value, so the numbers must stay as they are.
    /// </summary>
    public enum PropertyChangeTypeConstants
    {
        /// <summary>
        /// No member has the value 0, so default(PropertyChangeTypeConstants) matches no name and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        gmpctName = 1,
        gmpctValue = 2,
        gmpctAppended = 3,
        gmpctRemoved = 4,
    }

    /// <summary>
    /// Type-library flag 0x0002 is FCanCreate, so the type library lets this collection be
    /// created directly.
    /// </summary>
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9D9788E0-CDF0-11CF-B631-080036730002")]
    [ComImport()]
    public class QueriesClass : _DGMQueries, Queries, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM; the custom marshaler wraps the
        /// IEnumVARIANT the COM object returns in an IEnumerator, which lets foreach walk the
        /// collection. The MarshalType string names one exact CustomMarshalers assembly identity,
        /// which must resolve when this method is first called.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The Query is handed to COM as an interface pointer.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] Query pQuery);
        
        /// <summary>
        /// index is a VARIANT, so callers may pass any value type; which kinds the collection
        /// accepts is up to the COM object.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] System.Object index);
    }

    /// <summary>
    /// Same shape as QueriesClass, holding QueryFolder objects; DispId -4 on GetEnumerator again
    /// gives it foreach support.
    /// </summary>
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7BD2C6F1-4324-11D0-AB67-08003601B92F")]
    [ComImport()]
    public class QueryFoldersClass : _DGMQueryFolders, QueryFolders, System.Collections.IEnumerable
    {
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] QueryFolder pQueryFolder);
        
        /// <summary>
        /// index is a VARIANT here too, unlike SortKeysClass.Remove, which takes an int.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] System.Object index);
    }

    /// <summary>
    /// This class and SchemaProjectionPipeClass both implement DGMSchemaProjectPipe and
    /// DGMSchemaProjectionPipe and declare the same five methods; they differ in class ID, in their
    /// own third interface and in which methods carry DispIds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E96487C0-38F8-11D1-9702-006097382A0D")]
    [ComImport()]
    public class SchemaProjectPipeClass : DGMSchemaProjectPipe, SchemaProjectPipe, DGMSchemaProjectionPipe
    {        
        
        /// <summary>
        /// Paired with DisableSchemaChanges; neither takes arguments, so the state they switch
        /// lives in the COM object.
        /// </summary>
        [DispId(1610743811)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableSchemaChanges();
        
        [DispId(1610743812)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableSchemaChanges();
        
        /// <summary>
        /// InputField crosses as a BSTR; a null string is passed as a null BSTR.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AppendInputField([In, MarshalAs(UnmanagedType.BStr)] string InputField);
        
        /// <summary>
        /// OutputField must be a GField the runtime can pass as a COM interface pointer, such as
        /// one returned by AddReadOnlyField or AddReadWriteField.
        /// </summary>
        [DispId(1610743814)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeOutputFieldReadOnly([In, MarshalAs(UnmanagedType.Interface)] GField OutputField);
        
        /// <summary>
        /// Has no DispId here but DispId 6 in SchemaProjectionPipeClass. The result is an IDispatch
        /// pointer unwrapped into object, so callers reach its members late-bound, for example
        /// through dynamic, or by casting to a known interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
    }

    [TypeLibType(((short)(0x0002)))]
    [Guid("BA359917-A152-43B4-AE25-EE3BDC4BC074")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SchemaProjectionPipeClass : DGMSchemaProjectionPipe, SchemaProjectionPipe, DGMSchemaProjectPipe
    {
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// These four members carry no DispId here, while SchemaProjectPipeClass gives each one;
        /// calls still go through the interface each implements.
        /// </summary>
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableSchemaChanges();
        
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableSchemaChanges();
        
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AppendInputField([In, MarshalAs(UnmanagedType.BStr)] string InputField);
        
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeOutputFieldReadOnly([In, MarshalAs(UnmanagedType.Interface)] GField OutputField);
    }

    /// <summary>
    /// Holds SortKey objects through _DGMSortCriteriaColl and SortKeys; unlike QueriesClass and
    /// QueryFoldersClass it does not list IEnumerable.
    /// </summary>
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("781ADEE1-1D38-11D0-AB35-08003601B92F")]
    [ComImport()]
    public class SortKeysClass : _DGMSortCriteriaColl, SortKeys
    {
        
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] SortKey pSortCriteria);
        
        /// <summary>
        /// The position is a plain int, and a SortKey comes back through the out parameter
        /// ppSortCriteria as an interface pointer.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int WhichOne, [Out, MarshalAs(UnmanagedType.Interface)] out SortKey ppSortCriteria);
    }

    /// <summary>
    /// Declares the same seven members with the same DispIds as LocateFilterServiceClass, but not
    /// SetInitialBookmarks.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("41D0AC05-9F81-11D4-97CA-006097382AF3")]
    [ComImport()]
    public class SpatialFilterServiceClass : ISpatialFilterService, SpatialFilterService
    {
        
        /// <summary>
        /// As in LocateFilterServiceClass, the bool result is marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnClose();
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnBeginCompletePass();
        
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnEndCompletePass();
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        
        /// <summary>
        /// Takes the input GRecordset and returns a bool, with the same DispId as
        /// LocateFilterServiceClass.EvaluateRecord.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool EvaluateRecord([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
    }

    /// <summary>
    /// Same shape as LocateFilterWrapperClass: a single OnLoad taking the pipe as an IDispatch
    /// pointer.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("01419221-5EFA-11D5-9899-006097382AF3")]
    [ComImport()]
    public class SpatialFilterWrapperClass : IGMCustomPipeWrapper, SpatialFilterWrapper
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.IDispatch)] System.Object pCustomPipe);
    }
    
    /// <summary>
    /// Same members and DispIds as the other function packages, differing in class ID and in the
    /// StatisticalFunctions interface.
    /// </summary>
    [System.Reflection.DefaultMember("Value")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75AF7876-4EE9-11D5-A406-080036872004")]
    [ComImport()]
    public class StatisticalFunctionsClass : IGMCustomFunctionPackage, StatisticalFunctions
    {
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// As in the other packages, the int index goes in and the definition returns as a VARIANT
        /// unwrapped into object.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
}
