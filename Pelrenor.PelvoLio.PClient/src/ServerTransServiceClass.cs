namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;
    using Pelrenor.PelvoLio.PCSS;

    // 
    // This file contains the following class wrapper definitions:
    //
    // ServerTransServiceClass = class
    // 

    // 
    // CoClass:   ServerTransServiceClass
    // Guid:      42F40EB0-F531-11CF-A1AB-08003601D502
    //

    /// <summary>
    /// 
    ///           Object DGMServerTransService
    ///         
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((short)2)]
    [Guid("42F40EB0-F531-11CF-A1AB-08003601D502")]
    [ComImport()]
    public class ServerTransServiceClass : DGMServerTransService, ServerTransService
    {

        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming from a CSM to the database co-ordinate 
        ///             system
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="CSGuid">
        /// [in]  VARIANT CSGuid
        ///hh: cls=N/A</param>
        /// <param name="Database">
        /// [in]  Database Database
        ///hh: cls=N/A</param>
        /// <param name="CSMtoServerTransformation">
        /// [out, retval]  AltCoordSystemPath CSMtoServerTransformation
        ///hh: cls=N/A</param>
        [DispId(0x60020000)]
        public virtual extern void CreateSimpleTransFromCSMtoServer([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.Struct)] 
            object CSGuid, [In, MarshalAs(UnmanagedType.Interface)] 
            GDatabase Database, [MarshalAs(UnmanagedType.Interface)] 
            out AltCoordSystemPath CSMtoServerTransformation);
        
        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming from a CSM to the database co-ordinate
        ///             system
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="CSGuid">
        /// [in]  VARIANT CSGuid
        ///hh: cls=N/A</param>
        /// <param name="CSMtoServerTransformation">
        /// [out, retval]  AltCoordSystemPath CSMtoServerTransformation
        ///hh: cls=N/A</param>
        [DispId(0x60020001)]
        public virtual extern void GetTransFromCSMtoServer([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.Struct)] 
            object CSGuid, [MarshalAs(UnmanagedType.Interface)] 
            out AltCoordSystemPath CSMtoServerTransformation);
        
        /// <summary>
        /// 
        ///             Transform a geometry using a transformation.
        ///         
        /// </summary>
        /// <param name="Geometry">
        /// [in]  VARIANT Geometry
        ///hh: cls=N/A</param>
        /// <param name="Transformation">
        /// [in]  AltCoordSystemPath Transformation
        ///hh: cls=N/A</param>
        /// <param name="Direction">
        /// [in]  gmstType_TransformDirectionConstants Direction
        ///hh: cls=N/A</param>
        [DispId(0x60020002)]
        public virtual extern void TransformGeometry([In, MarshalAs(UnmanagedType.IDispatch)] 
            object Geometry, [In, MarshalAs(UnmanagedType.Interface)] 
            AltCoordSystemPath Transformation, [In] 
            TransformDirectionConstants Direction);
        
        /// <summary>
        /// 
        ///             Create coordsystem from the server database/layer co-ordinate system
        ///         
        /// </summary>
        /// <param name="CSGuid">
        /// [in]  VARIANT CSGuid
        ///hh: cls=N/A</param>
        /// <param name="Database">
        /// [in]  Database Database
        ///hh: cls=N/A</param>
        /// <param name="CoordSystem">
        /// [out, retval]  CoordSystem CoordSystem
        ///hh: cls=N/A</param>
        [DispId(0x60020003)]
        public virtual extern void CreateCSFromServer([In, MarshalAs(UnmanagedType.Struct)] 
            object CSGuid, [In, MarshalAs(UnmanagedType.Interface)] 
            GDatabase Database, [MarshalAs(UnmanagedType.Interface)] 
            out CoordSystem CoordSystem);
        
        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming between the co-ordinate
        ///             systems of two databases
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="FirstCSGuid">
        /// [in]  VARIANT FirstCSGuid
        ///hh: cls=N/A</param>
        /// <param name="FirstDatabase">
        /// [in]  Database FirstDatabase
        ///hh: cls=N/A</param>
        /// <param name="SecondCSGuid">
        /// [in]  VARIANT SecondCSGuid
        ///hh: cls=N/A</param>
        /// <param name="SecondDatabase">
        /// [in]  Database SecondDatabase
        ///hh: cls=N/A</param>
        [DispId(0x60020004)]
        public virtual extern void CreateSimpleTransFromServertoServer([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.Struct)] 
            object FirstCSGuid, [In, MarshalAs(UnmanagedType.Interface)] 
            GDatabase FirstDatabase, [In, MarshalAs(UnmanagedType.Struct)] 
            object SecondCSGuid, [In, MarshalAs(UnmanagedType.Interface)] 
            GDatabase SecondDatabase);
        
        /// <summary>
        /// 
        ///             Create a coordinate system from a geometry field
        ///         
        /// </summary>
        /// <param name="GeometryField">
        /// [in]  GField* GeometryField
        ///hh: cls=N/A</param>
        /// <param name="CoordSystem">
        /// [out, retval]  CoordSystem CoordSystem
        ///hh: cls=N/A</param>
        [DispId(0x60020005)]
        public virtual extern void CreateCSFromGeometryField([In, MarshalAs(UnmanagedType.Interface)] 
            GField GeometryField, [MarshalAs(UnmanagedType.Interface)] 
            out CoordSystem CoordSystem);
        
        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming from the CSM to the
        ///             coordinate system of a coordinate system file
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="CoordSystemFile">
        /// [in]  BSTR CoordSystemFile
        ///hh: cls=N/A</param>
        /// <param name="CSMtoCSFTransformation">
        /// [out, retval]  AltCoordSystemPath CSMtoCSFTransformation
        ///hh: cls=N/A</param>
        [DispId(0x60020006)]
        public virtual extern void CreateSimpleTransFromCSMtoCSF([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.BStr)] 
            string CoordSystemFile, [MarshalAs(UnmanagedType.Interface)] 
            out AltCoordSystemPath CSMtoCSFTransformation);
        
        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming from the CSM to a given
        ///             coordinate system
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="CoordSystem">
        /// [in]  CoordSystem CoordSystem
        ///hh: cls=N/A</param>
        /// <param name="CSMtoCSTransformation">
        /// [out, retval]  AltCoordSystemPath CSMtoCSTransformation
        ///hh: cls=N/A</param>
        [DispId(0x60020007)]
        public virtual extern void CreateSimpleTransFromCSMtoCS([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystem CoordSystem, [MarshalAs(UnmanagedType.Interface)] 
            out AltCoordSystemPath CSMtoCSTransformation);
        
        /// <summary>
        /// 
        ///             Create an alternate coordinate system transforming from the CSM to a geometry field.
        ///         
        /// </summary>
        /// <param name="CoordSystemsMgr">
        /// [in]  CoordSystemsMgr CoordSystemsMgr
        ///hh: cls=N/A</param>
        /// <param name="GeometryField">
        /// [in]  GField* GeometryField
        ///hh: cls=N/A</param>
        /// <param name="CSMtoGeometryFieldTransformation">
        /// [out, retval]  AltCoordSystemPath CSMtoGeometryFieldTransformation
        ///hh: cls=N/A</param>
        [DispId(0x60020008)]
        public virtual extern void CreateSimpleTransFromCSMtoGeometryField([In, MarshalAs(UnmanagedType.Interface)] 
            CoordSystemsMgr CoordSystemsMgr, [In, MarshalAs(UnmanagedType.Interface)] 
            GField GeometryField, [MarshalAs(UnmanagedType.Interface)] 
            out AltCoordSystemPath CSMtoGeometryFieldTransformation);
    }
}
