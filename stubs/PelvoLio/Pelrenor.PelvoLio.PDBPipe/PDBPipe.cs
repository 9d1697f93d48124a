// Stands in for the declarations of the host's data pipe type library that this part lacks.
// Guids marked "new" stand in for the host's; the others are those the part's files give.
using System.Collections;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    [ComImport, Guid("C58E4730-3DD0-4C73-82C2-6DBE329A4FBE")] // new
    public interface GRecordset { }

    [ComImport, Guid("08490657-6E0E-4FC4-B8A2-1359AA6E3B37")] // new
    public interface GRecordsets : IEnumerable { }

    [ComImport, Guid("F91E86FE-83EE-4D2A-B860-5CB86AD6E2DF")] // new
    public interface GField { }

    [ComImport, Guid("85296204-C592-4587-B2E1-9CBFD7DC8B02")] // new
    public interface GFields { }

    [ComImport, Guid("FBD4BF4A-979E-4A32-9C6C-7DBF7BB232A1")] // new
    public interface GIndex { }

    [ComImport, Guid("BF9BFD6D-662F-4AAF-BAAC-07D7AE743179")] // new
    public interface ExtendedPropertySet { }

    [ComImport, Guid("E89848C1-241C-44D9-BA38-81C1BA280030")] // new
    public interface GMProperty { }

    [ComImport, Guid("9BC394AE-F1D0-4034-B8A4-BD395E35052C")] // new
    public interface Query { }

    [ComImport, Guid("1B3A115F-D863-4C27-8DAA-24CC5F553197")] // new
    public interface QueryFolder { }

    [ComImport, Guid("9A683FC4-58BC-4AB2-9E53-07C1C1FC303F")] // new
    public interface SortKey { }

    [ComImport, Guid("C5C700E6-9F11-43EB-B0A9-F780B37A8181")] // new
    public interface FieldDefinition { }

    // Guid as Pelrenor.PelvoLio.PClient gives it for the same interface.
    [ComImport, Guid("3A15CDA0-440A-11D1-9811-0060972D9DB7")]
    public interface ExtendedPropertySetEvents
    {
        void Change(string name, object value, short code);
    }

    [ComVisible(false)]
    public delegate void ExtendedPropertySetEvents_ChangeEventHandler(string name, object value, short code);

    /// <summary>
    /// Declares no events in this stub. An interop-generated _Event interface declares one event
    /// for each method of its events interface, so here IndexCachePipe, which inherits it, has no
    /// event to subscribe to.
    /// </summary>
    [ComVisible(false)]
    public interface _IndexCachePipeEvents_Event { }

    [ComImport, Guid("85AC900B-2A01-4560-955B-BF99CD153AF1")] // new
    public interface IAttributeFilterService : IGMCustomFilterService { }

    [ComImport, Guid("403B6B2B-670A-4777-89DC-BD66C8D1264B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMAddFieldsPipe { }

    [ComImport, Guid("403B6B2B-670A-4777-89DC-BD66C8D1264B"), CoClass(typeof(AddFieldsPipeClass))] // new
    public interface AddFieldsPipe : DGMAddFieldsPipe { }

    [ComImport, Guid("85AC900B-2A01-4560-955B-BF99CD153AF1"), CoClass(typeof(AttributeFilterServiceClass))] // new
    public interface AttributeFilterService : IAttributeFilterService { }

    [ComImport, Guid("0EA687D0-1D6A-11D5-8127-0800366B0904"), CoClass(typeof(AttributeFilterWrapperClass))]
    public interface AttributeFilterWrapper : IGMCustomPipeWrapper { }

    [ComImport, Guid("831EDF6B-5119-40AD-985C-EE5D8EB02455"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMBaseTable { }

    [ComImport, Guid("831EDF6B-5119-40AD-985C-EE5D8EB02455"), CoClass(typeof(BaseTableClass))] // new
    public interface BaseTable : DGMBaseTable { }

    [ComImport, Guid("9757871B-5702-476E-AD92-2B313D4439B7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMCustomDataPipe { }

    [ComImport, Guid("9757871B-5702-476E-AD92-2B313D4439B7"), CoClass(typeof(CustomDataPipeClass))] // new
    public interface CustomDataPipe : DGMCustomDataPipe { }

    [ComImport, Guid("19CB68A9-864C-4395-B6F7-1A8FEF23E1C6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMFieldDefinitions { }

    [ComImport, Guid("19CB68A9-864C-4395-B6F7-1A8FEF23E1C6"), CoClass(typeof(FieldDefinitionsClass))] // new
    public interface FieldDefinitions : DGMFieldDefinitions { }

    [ComImport, Guid("53B99985-E7E7-11D4-A39A-080036872004"), CoClass(typeof(FunctionParameterClass))]
    public interface FunctionParameter : _FunctionParameter { }

    [ComImport, Guid("F543BED0-00E9-11D5-A3B4-080036872004"), CoClass(typeof(FunctionParametersClass))]
    public interface FunctionParameters : _FunctionParameters { }

    [ComImport, Guid("79D64D87-66FF-4822-8912-EDD566E8F010"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMFunctionalAttribute { }

    [ComImport, Guid("79D64D87-66FF-4822-8912-EDD566E8F010"), CoClass(typeof(FunctionalAttributeClass))] // new
    public interface FunctionalAttribute : DGMFunctionalAttribute { }

    [ComImport, Guid("827A7447-D7D9-4C52-9ABD-A8F1D4556AD7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMFunctionalAttributes { }

    [ComImport, Guid("827A7447-D7D9-4C52-9ABD-A8F1D4556AD7"), CoClass(typeof(FunctionalAttributesClass))] // new
    public interface FunctionalAttributes : DGMFunctionalAttributes { }

    [ComImport, Guid("CE82F9B5-646D-4538-B14A-E9388A5B54D3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMFunctionalAttributesPipe { }

    [ComImport, Guid("CE82F9B5-646D-4538-B14A-E9388A5B54D3"), CoClass(typeof(FunctionalAttributesPipeClass))] // new
    public interface FunctionalAttributesPipe : DGMFunctionalAttributesPipe { }

    [ComImport, Guid("137EB83F-42C7-4670-BDF4-95C6C1AA80C8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMIndexCachePipe { }

    [ComImport, Guid("137EB83F-42C7-4670-BDF4-95C6C1AA80C8"), CoClass(typeof(IndexCachePipeClass))] // new
    public interface IndexCachePipe : DGMIndexCachePipe, _IndexCachePipeEvents_Event { }

    [ComImport, Guid("3DCB2383-3BF0-11D1-9211-006097383187"), CoClass(typeof(InMemoryRecordsetClass))]
    public interface InMemoryRecordset : IInMemoryRecordset { }

    [ComImport, Guid("4A1355AB-BC2C-4D28-B2CE-2CFAFFB80716"), CoClass(typeof(LocateFilterServiceClass))]
    public interface LocateFilterService : ILocateFilterService { }

    [ComImport, Guid("0EA687D0-1D6A-11D5-8127-0800366B0904"), CoClass(typeof(LocateFilterWrapperClass))]
    public interface LocateFilterWrapper : IGMCustomPipeWrapper { }

    [ComImport, Guid("53B99984-E7E7-11D4-A39A-080036872004"), CoClass(typeof(LogicalFunctionsClass))]
    public interface LogicalFunctions : IGMCustomFunctionPackage { }

    [ComImport, Guid("53B99984-E7E7-11D4-A39A-080036872004"), CoClass(typeof(MathFunctionsClass))]
    public interface MathFunctions : IGMCustomFunctionPackage { }

    [ComImport, Guid("53B99984-E7E7-11D4-A39A-080036872004"), CoClass(typeof(MiscFunctionsClass))]
    public interface MiscFunctions : IGMCustomFunctionPackage { }

    [ComImport, Guid("53B99984-E7E7-11D4-A39A-080036872004"), CoClass(typeof(StatisticalFunctionsClass))]
    public interface StatisticalFunctions : IGMCustomFunctionPackage { }

    [ComImport, Guid("53B99984-E7E7-11D4-A39A-080036872004"), CoClass(typeof(TextFunctionsClass))]
    public interface TextFunctions : IGMCustomFunctionPackage { }

    [ComImport, Guid("ED5882C0-CDE7-11CF-B631-080036730002"), CoClass(typeof(QueriesClass))]
    public interface Queries : _DGMQueries { }

    [ComImport, Guid("7BD2C6F3-4324-11D0-AB67-08003601B92F"), CoClass(typeof(QueryFoldersClass))]
    public interface QueryFolders : _DGMQueryFolders { }

    [ComImport, Guid("AB8B6661-C06E-4008-B3B5-DBDA79B45720"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMSchemaProjectPipe { }

    [ComImport, Guid("AB8B6661-C06E-4008-B3B5-DBDA79B45720"), CoClass(typeof(SchemaProjectPipeClass))] // new
    public interface SchemaProjectPipe : DGMSchemaProjectPipe { }

    [ComImport, Guid("9B467FE5-DF62-4B11-836F-9A6FC5D6667E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMSchemaProjectionPipe { }

    [ComImport, Guid("9B467FE5-DF62-4B11-836F-9A6FC5D6667E"), CoClass(typeof(SchemaProjectionPipeClass))] // new
    public interface SchemaProjectionPipe : DGMSchemaProjectionPipe { }

    [ComImport, Guid("781ADEE0-1D38-11D0-AB35-08003601B92F"), CoClass(typeof(SortKeysClass))]
    public interface SortKeys : _DGMSortCriteriaColl { }

    [ComImport, Guid("41D0AC04-9F81-11D4-97CA-006097382AF3"), CoClass(typeof(SpatialFilterServiceClass))]
    public interface SpatialFilterService : ISpatialFilterService { }

    [ComImport, Guid("0EA687D0-1D6A-11D5-8127-0800366B0904"), CoClass(typeof(SpatialFilterWrapperClass))]
    public interface SpatialFilterWrapper : IGMCustomPipeWrapper { }

    [ComImport, Guid("09713449-9D72-11D5-9283-0000E22B9EF0"), CoClass(typeof(TraversalExtensionClass))]
    public interface TraversalExtension : _TraversalExtension { }

    [ComImport, Guid("013F7286-DBD0-4840-8FFD-A4CFF2FEB16E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface _TraversalExtensionInit { }

    [ComImport, Guid("013F7286-DBD0-4840-8FFD-A4CFF2FEB16E"), CoClass(typeof(TraversalExtensionInitClass))] // new
    public interface TraversalExtensionInit : _TraversalExtensionInit { }

    [ComImport, Guid("C6430971-BD48-4A91-B264-3DD420A39A2C"), CoClass(typeof(ValueListFilterPipeClass))]
    public interface ValueListFilterPipe : _DGMValueListFilter { }

    [ComImport, Guid("6481EF70-D31D-46FD-9AB3-AADCB214D7F2"), CoClass(typeof(ValueListFilterServiceClass))]
    public interface ValueListFilterService : IValueListFilterService { }

    [ComImport, Guid("0EA687D0-1D6A-11D5-8127-0800366B0904"), CoClass(typeof(ValueListFilterWrapperClass))]
    public interface ValueListFilterWrapper : IGMCustomPipeWrapper { }
}
