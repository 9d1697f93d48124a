#pragma warning disable 1591

namespace Pelrenor.PelvoLio.PView
{
    using System;
    
    
    /// <summary>
    /// RecordLegendEntryClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1F825BF1-927D-11CF-A53C-080036534602")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class RecordLegendEntryClass : _DGMRecordLegendEntry, RecordLegendEntry
    {
        
        /// <summary>
        /// GetDisplayScaleRange
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        public virtual extern void GetDisplayScaleRange(out double Minimum, out double Maximum);
        
        /// <summary>
        /// SetDisplayScaleRange
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void SetDisplayScaleRange([System.Runtime.InteropServices.InAttribute()] double Minimum, [System.Runtime.InteropServices.InAttribute()] double Maximum);
        
        /// <summary>
        /// Copy
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        
        /// <summary>
        /// LoadData
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        public virtual extern void LoadData();
        
        /// <summary>
        /// ValidateSource
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern bool ValidateSource();
    }
    
    
    /// <summary>
    /// RecordObject
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1DA6AFA1-DA7E-11CF-A19E-08003606E802")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface RecordObject : _DGMObject
    {
        
        /// <summary>
        /// IsEqual
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool IsEqual([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Object);
        
        /// <summary>
        /// Recordset
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        Pelrenor.PelvoLio.GDO.GRecordset Recordset
        {
            // The getter hands back the record's GRecordset as an interface pointer, not through
            // IDispatch. It shares DispId 1610809344 with the setter below, so a late-bound caller
            // reaches both through one dispatch ID, and the invoke kind tells get from set. In a
            // ComImport interface, members take COM slots in the order they are declared, so
            // moving this property or the accessors around it changes which native entry each call
            // lands on.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter's argument carries In and Interface marshaling, so the recordset goes to
            // the COM object as an interface pointer and nothing is copied back to the caller.
            // Because the getter uses the same DispId and the same interface type, a value written
            // here can be read back through the getter without any change of type on the managed
            // side.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// get_Bookmark
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        System.Array get_Bookmark();
        
        /// <summary>
        /// set_Bookmark
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        void set_Bookmark([System.Runtime.InteropServices.InAttribute()] ref System.Array pBookmark);
        
        /// <summary>
        /// Type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        string Type
        {
            // Type has only a getter, so managed code can read it but any assignment fails to
            // compile. The BStr that comes back from COM turns into an ordinary managed string.
            // Its DispId, 1610809348, sits after the pair shared by get_Bookmark and set_Bookmark,
            // which are declared as plain methods rather than as a property. Keep that method pair
            // where it is, because its position in the interface fixes its COM slots.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    
    /// <summary>
    /// RecordsetObject
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("22D7D3E1-4D61-11D0-A1EA-080036122003")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface RecordsetObject : _DGMObject
    {
        
        /// <summary>
        /// IsEqual
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool IsEqual([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Object);
        
        /// <summary>
        /// Recordset
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        Pelrenor.PelvoLio.GDO.GRecordset Recordset
        {
            // This getter has the same DispId and the same Interface marshaling as the Recordset
            // getter on RecordObject, and IsEqual above it matches too. Code that reaches either
            // interface by DispId alone therefore gets the recordset the same way. The two
            // interfaces remain separate types, though, so a managed cast from one to the other is
            // checked as a COM interface query.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter passes the recordset in as an interface pointer, marked In only, and it
            // uses the same DispId as the getter. That matching DispId lets a late-bound caller
            // read and write the property through the same name.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// GeometryFieldName
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        string GeometryFieldName
        {
            // GeometryFieldName comes back from COM as a BStr, which turns into a managed string.
            // Both accessors share DispId 1610809346, the same number that RecordObject uses for
            // its Bookmark methods. A DispId therefore has meaning only within its own interface,
            // so do not copy numbers from one interface to another.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter sends the managed string to the COM object as a BStr and takes nothing
            // back. Together with the getter above, it lets a caller read and change this
            // recordset's geometry field name.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Count
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int Count
        {
            // Count is read-only and returns a plain 32-bit int, which needs no MarshalAs because
            // it has the same layout on both sides. The value is whatever the COM object reports
            // when the getter runs, so reading it again after IsMember or Remove can give a
            // different result.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            get;
        }
        
        /// <summary>
        /// IsMember
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        bool IsMember([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Remove
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        string Type
        {
            // Like RecordObject.Type, this property is read-only and its BStr turns into a managed
            // string. Here its DispId is 1610809351 rather than 1610809348, because Count,
            // IsMember and Remove come before it in this interface. It must stay the last member
            // so that it keeps its COM slot.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    
    /// <summary>
    /// RenderStyleServiceClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F8DA99D1-0769-11D0-A5CA-080036534602")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class RenderStyleServiceClass : _DGMRenderStyleService, RenderStyleService
    {
        
        /// <summary>
        /// BeginDraw
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void BeginDraw();
        
        /// <summary>
        /// Draw
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void Draw([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pGeometry, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle);
        
        /// <summary>
        /// DrawSamplePoint
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void DrawSamplePoint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle);
        
        /// <summary>
        /// DrawSampleLine
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual extern void DrawSampleLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumLinearShape);
        
        /// <summary>
        /// DrawSampleArea
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern void DrawSampleArea([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAreaShape);
        
        /// <summary>
        /// DrawSampleAnySpatial
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        public virtual extern void DrawSampleAnySpatial([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumAreaShape, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object enumLinearShape);
        
        /// <summary>
        /// DrawSampleText
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void DrawSampleText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// EndDraw
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        public virtual extern void EndDraw();
        
        /// <summary>
        /// GetRenderOffset
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetRenderOffset([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// AdjustScaleAndSize
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void AdjustScaleAndSize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] PointModeConstants enumPointMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrText);
        
        /// <summary>
        /// SymbolToBitmap
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void SymbolToBitmap([System.Runtime.InteropServices.InAttribute()] int lWidth, [System.Runtime.InteropServices.InAttribute()] int lHeight, [System.Runtime.InteropServices.InAttribute()] double dTranslucency, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEncoder, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
    }
    
    
    /// <summary>
    /// SimpleDashedStyleClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A3745384-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class SimpleDashedStyleClass : _DGMSimpleDashedStyle, SimpleDashedStyle
    {
        
        /// <summary>
        /// Copy
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    
    /// <summary>
    /// SimpleSolidFillClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F016B916-DE4D-11CF-99AE-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class SimpleSolidFillClass : _DGMSimpleSolidFill, SimpleSolidFill
    {
        
        /// <summary>
        /// Copy
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    
    /// <summary>
    /// SimpleSolidLineClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F016B915-DE4D-11CF-99AE-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class SimpleSolidLineClass : _DGMSimpleSolidLine, SimpleSolidLine
    {
        
        /// <summary>
        /// Copy
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pNewStyle);
    }
    
    
    /// <summary>
    /// SimplifyClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3A7CE294-52D5-4F85-B788-01238CBA7C5D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class SimplifyClass : ISimplify, Simplify
    {
        
        /// <summary>
        /// AddGeometry
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void AddGeometry(ref byte DataPointer, int DataByteSize, ref int featureID);
        
        /// <summary>
        /// GetGeometry
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void GetGeometry(int featureID, System.IntPtr DataPointer, ref int DataByteSize);
    }
    
    
    /// <summary>
    /// StyleCreationDialogClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A3745388-E404-11CF-99AF-08003601E42C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class StyleCreationDialogClass : _DGMStyleCreationDialog, StyleCreationDialog
    {
        
        /// <summary>
        /// DoModal
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int DoModal();
    }
    
    
    /// <summary>
    /// StyleDefinitionClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("09713454-9D72-11D5-9283-0000E22B9EF0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Pelrenor.PelvoLio.PView._StyleDefinitionEvents\0\0")]
    public class StyleDefinitionClass : _StyleDefinition, StyleDefinition, _StyleDefinitionEvents_Event
    {
        
        /// <summary>
        /// CreateLink
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StyleDefinition CreateLink();
        
        /// <summary>
        /// Copy
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StyleDefinition Copy();
    }
    
    
    /// <summary>
    /// StyleDefinitionsClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("09713453-9D72-11D5-9283-0000E22B9EF0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class StyleDefinitionsClass : _StyleDefinitions, StyleDefinitions, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Append
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] StyleDefinition pStyleDefinition, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vBeforeIndex);
        
        /// <summary>
        /// Remove
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StyleDefinition Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex);
    }
    
    
    /// <summary>
    /// SortOrderConstants
    /// </summary>
    public enum SortOrderConstants
    {
        
        /// <summary>
        /// 1
        /// </summary>
        gmtcsSortAscending = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmtcsSortDescending = 2,
    }
    
    
    /// <summary>
    /// StatisticsModeConstants
    /// </summary>
    public enum StatisticsModeConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmlesmCount = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmlesmCountPercent = 1,
    }
    
    
    /// <summary>
    /// StyleConstants
    /// </summary>
    public enum StyleConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmsLinearSolid = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsLinearDotted = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsLinearMediumDashed = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsLinearLongDashed = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmsLinearDotDashed = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmsLinearShortDashed = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        gmsLinearDashDoubleDot = 6,
        
        /// <summary>
        /// 7
        /// </summary>
        gmsLinearLongDashShortDash = 7,
        
        /// <summary>
        /// 8
        /// </summary>
        gmsLinearLongDashSingleDot = 8,
        
        /// <summary>
        /// 9
        /// </summary>
        gmsLinearLongDashDoubleDot = 9,
        
        /// <summary>
        /// 10
        /// </summary>
        gmsLinearLongDashTripleDot = 10,
        
        /// <summary>
        /// 11
        /// </summary>
        gmsLinearMediumDashShortDash = 11,
        
        /// <summary>
        /// 12
        /// </summary>
        gmsLinearLongDashMediumDash = 12,
        
        /// <summary>
        /// 13
        /// </summary>
        gmsLinearLongDashDoubleMediumDash = 13,
        
        /// <summary>
        /// 4
        /// </summary>
        gmsLinearMediumDashDot = 4,
        
        /// <summary>
        /// 6
        /// </summary>
        gmsLinearMediumDashDoubleDot = 6,
        
        /// <summary>
        /// 32767
        /// </summary>
        gmsLinearCustom = 32767,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsLinearModeShowForeground = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsLinearModeShowBackground = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsLinearModeShowBoth = 2,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsClassNone = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsClassPoint = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsClassLinear = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsClassAreal = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        gmsClassText = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmsClassAny = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        gmsClassMulti = 6,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsFPSolid = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsFPVerticalHatch = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsFPHorizontalHatch = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsFPFDiagonalHatch = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        gmsFPBDiagonalHatch = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmsFPCrossHatch = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        gmsFPDiagCrossHatch = 6,
        
        /// <summary>
        /// 7
        /// </summary>
        gmsFPHoneycomb = 7,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsFillModeStandard = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsFillModeEnhanced = 1,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsHandleShapeSquare = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsHandleShapeCircle = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsHandleShapeTriangleUp = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsHandleShapeTriangleDown = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        gmsHandleShapeCross = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmsHandleShapeX = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        gmsHandleShapeSquareCross = 6,
        
        /// <summary>
        /// 7
        /// </summary>
        gmsHandleShapeSquareX = 7,
        
        /// <summary>
        /// 0
        /// </summary>
        gmsHandleModeSolid = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsHandleModeOutline = 1,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsAlignmentTopLeft = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsAlignmentTopCenter = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsAlignmentTopRight = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        gmsAlignmentCenterLeft = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmsAlignmentCenterCenter = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        gmsAlignmentCenterRight = 6,
        
        /// <summary>
        /// 7
        /// </summary>
        gmsAlignmentBottomLeft = 7,
        
        /// <summary>
        /// 8
        /// </summary>
        gmsAlignmentBottomCenter = 8,
        
        /// <summary>
        /// 9
        /// </summary>
        gmsAlignmentBottomRight = 9,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsStyleUnitsPaper = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsStyleUnitsView = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmsStyleUnitsPaperAsNonscaling = 3,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsRound = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsFlat = 2,
        
        /// <summary>
        /// 1
        /// </summary>
        gmsRotationRuleAbsolute = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmsRotationRuleRelative = 2,
    }
    
    
    /// <summary>
    /// StyleDashCapConstants
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("09713492-9D72-11D5-9283-0000E22B9EF0")]
    public enum StyleDashCapConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmgroDashCapFlat = 0,
        
        /// <summary>
        /// 2
        /// </summary>
        gmgroDashCapRound = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmgroDashCapTriangle = 3,
    }
    
    
    /// <summary>
    /// StyleFillModeConstants
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("09713497-9D72-11D5-9283-0000E22B9EF0")]
    public enum StyleFillModeConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmgroFillModeClipped = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmgroFillModeOverlap = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmgroFillModeInside = 2,
    }
    
    
    /// <summary>
    /// StyleAlignmentConstants
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("09713490-9D72-11D5-9283-0000E22B9EF0")]
    public enum StyleAlignmentConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmgroAlignmentOrigin = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmgroAlignmentTopLeft = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmgroAlignmentTopCenter = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmgroAlignmentTopRight = 3,
        
        /// <summary>
        /// 4
        /// </summary>
        gmgroAlignmentCenterLeft = 4,
        
        /// <summary>
        /// 5
        /// </summary>
        gmgroAlignmentCenterCenter = 5,
        
        /// <summary>
        /// 6
        /// </summary>
        gmgroAlignmentCenterRight = 6,
        
        /// <summary>
        /// 7
        /// </summary>
        gmgroAlignmentBottomLeft = 7,
        
        /// <summary>
        /// 8
        /// </summary>
        gmgroAlignmentBottomCenter = 8,
        
        /// <summary>
        /// 9
        /// </summary>
        gmgroAlignmentBottomRight = 9,
    }
    
    
    /// <summary>
    /// StyleAltitudeModeConstants
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7144BAA0-CD5A-4ABA-8A66-BA33D00C1318")]
    public enum StyleAltitudeModeConstants
    {
        
        /// <summary>
        /// 0
        /// </summary>
        gmgroAltitudeModeOnSurface = 0,
        
        /// <summary>
        /// 1
        /// </summary>
        gmgroAltitudeModeRelativeToSurface = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmgroAltitudeModeRelativeToEllipsoid = 2,
    }
    
    
    /// <summary>
    /// StyleAnyStyleBitmaskConstants
    /// </summary>
    public abstract class StyleAnyStyleBitmaskConstants
    {
        /// <summary>
        /// 0
        /// </summary>
        public const int gmsAnyNone = 0;
        
        /// <summary>
        /// 1
        /// </summary>
        public const int gmsAnyPoint = 1;
        
        /// <summary>
        /// 16
        /// </summary>
        public const int gmsAnyLinear = 16;
        
        /// <summary>
        /// 256
        /// </summary>
        public const int gmsAnyAreal = 256;
        
        /// <summary>
        /// 4096
        /// </summary>
        public const int gmsAnyText = 4096;
    }
    
    
    /// <summary>
    /// StyleCollectionRenderByConstants
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("09713486-9D72-11D5-9283-0000E22B9EF0")]
    public enum StyleCollectionRenderByConstants
    {
        
        /// <summary>
        /// 1
        /// </summary>
        gmgroCollectionRenderByRecord = 1,
        
        /// <summary>
        /// 2
        /// </summary>
        gmgroCollectionRenderByStyle = 2,
        
        /// <summary>
        /// 3
        /// </summary>
        gmgroCollectionRenderByIndex = 3,
    }
}
