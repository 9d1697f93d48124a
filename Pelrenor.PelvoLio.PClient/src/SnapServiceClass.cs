namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;
    using Pelrenor.PelvoLio.PBasic;

    // 
    // This file contains the following class wrapper definitions:
    //
    // SnapServiceClass = class
    // 

    // 
    // CoClass:   DGMSnapService
    // Guid:      3BACB624-206C-11D1-B880-00609738317A
    //

    /// <summary>
    /// 
    ///             DGMSnapService Object
    ///         
    /// </summary>
    [Guid("3BACB624-206C-11D1-B880-00609738317A")]
    [TypeLibType((short)2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SnapServiceClass : DGMSnapService, SnapService
    {

        /// <summary>
        /// 
        ///             This method finds all snap points for the specified locatedObject.  It iterates through
        ///             each sub-object and subgeom of locatedObject and uses all selected Extension Objects to find
        ///             snap points.
        ///         
        /// </summary>
        /// <param name="locatedObject">
        /// [in]  VARIANT locatedObject
        ///hh: cls=N/A</param>
        /// <param name="point">
        /// [in]  point point
        ///hh: cls=N/A</param>
        /// <param name="parentGeometry">
        /// [out]  VARIANT parentGeometry
        ///hh: cls=N/A</param>
        /// <param name="snapGeometry">
        /// [out]  GeometryCollection snapGeometry
        ///hh: cls=N/A</param>
        /// <param name="snapPoint">
        /// [out]  Points snapPoint
        ///hh: cls=N/A</param>
        /// <param name="snapType">
        /// [out]  VARIANT snapType
        ///hh: cls=N/A</param>
        /// <param name="snapDistance">
        /// [out]  VARIANT snapDistance
        ///hh: cls=N/A</param>
        /// <param name="keyPointIndex">
        /// [out]  VARIANT keyPointIndex
        ///hh: cls=N/A</param>
        /// <param name="keyPointTotalIndex">
        /// [out]  VARIANT keyPointTotalIndex
        ///hh: cls=N/A
        /// </param>
        /// <returns>
        /// [out, retval]  VARIANT_BOOL.</returns>
        [DispId(0x60020004)]
        public virtual extern bool FindAllSnapPoints([In, 
            MarshalAs(UnmanagedType.IDispatch)] 
            object locatedObject, [In, MarshalAs(UnmanagedType.Interface)] 
            point point, [MarshalAs(UnmanagedType.IDispatch)] 
            out object parentGeometry, [MarshalAs(UnmanagedType.Interface)] 
            out GeometryCollection snapGeometry, [MarshalAs(UnmanagedType.Interface)] 
            out Points snapPoint, [MarshalAs(UnmanagedType.Struct)] 
            out object snapType, [MarshalAs(UnmanagedType.Struct)] 
            out object snapDistance, [MarshalAs(UnmanagedType.Struct)] 
            out object keyPointIndex, [MarshalAs(UnmanagedType.Struct)] 
            out object keyPointTotalIndex);
        
        /// <summary>
        /// 
        ///             This method snaps only to the specified locatedObject, not any sub-objects or sub-geoms.
        ///         
        /// </summary>
        /// <param name="locatedObject">
        /// [in]  VARIANT locatedObject
        ///hh: cls=N/A</param>
        /// <param name="point">
        /// [in]  point point
        ///hh: cls=N/A</param>
        /// <param name="parentGeometry">
        /// [out]  VARIANT parentGeometry
        ///hh: cls=N/A</param>
        /// <param name="snapGeometry">
        /// [out]  VARIANT snapGeometry
        ///hh: cls=N/A</param>
        /// <param name="snapPoint">
        /// [out]  point snapPoint
        ///hh: cls=N/A</param>
        /// <param name="snapType">
        /// [out]  gmssType_SnapTypeConstants snapType
        ///hh: cls=N/A</param>
        /// <param name="snapDistance">
        /// [out]  double snapDistance
        ///hh: cls=N/A</param>
        /// <param name="keyPointIndex">
        /// [out]  long keyPointIndex
        ///hh: cls=N/A</param>
        /// <param name="keyPointTotalIndex">
        /// [out]  long keyPointTotalIndex
        ///hh: cls=N/A</param>
        /// <param name="snapLine">
        /// [out]  VARIANT snapLine
        ///hh: cls=N/A
        /// </param>
        /// <returns>
        /// [out, retval]  VARIANT_BOOL.</returns>
        [DispId(0x60020005)]
        public virtual extern bool SnapToLocatedObject([In, 
            MarshalAs(UnmanagedType.IDispatch)] 
            object locatedObject, [In, MarshalAs(UnmanagedType.Interface)] 
            point point, [MarshalAs(UnmanagedType.IDispatch)] 
            out object parentGeometry, [MarshalAs(UnmanagedType.IDispatch)] 
            out object snapGeometry, [MarshalAs(UnmanagedType.Interface)] 
            out point snapPoint, out int snapType, out double snapDistance, 
            out int keyPointIndex, out int keyPointTotalIndex, 
            [Optional, MarshalAs(UnmanagedType.Struct)] out object snapLine);
        
        /// <summary>
        /// 
        ///             This method snaps only to the specified Geometry, nor any underlying sub-geoms.
        ///         
        /// </summary>
        /// <param name="Geometry">
        /// [in]  VARIANT Geometry
        ///hh: cls=N/A</param>
        /// <param name="point">
        /// [in]  point point
        ///hh: cls=N/A</param>
        /// <param name="snapGeometry">
        /// [out]  VARIANT snapGeometry
        ///hh: cls=N/A</param>
        /// <param name="snapPoint">
        /// [out]  point snapPoint
        ///hh: cls=N/A</param>
        /// <param name="snapType">
        /// [out]  gmssType_SnapTypeConstants snapType
        ///hh: cls=N/A</param>
        /// <param name="snapDistance">
        /// [out]  double snapDistance
        ///hh: cls=N/A</param>
        /// <param name="keyPointIndex">
        /// [out]  long keyPointIndex
        ///hh: cls=N/A</param>
        /// <param name="keyPointTotalIndex">
        /// [out]  long keyPointTotalIndex
        ///hh: cls=N/A</param>
        /// <param name="snapLine">
        /// [out]  VARIANT snapLine
        ///hh: cls=N/A
        /// </param>
        /// <returns>
        /// [out, retval]  VARIANT_BOOL.</returns>
        [DispId(0x60020006)]
        public virtual extern bool SnapToGeometry([In, 
            MarshalAs(UnmanagedType.IDispatch)] 
            object Geometry, [In, MarshalAs(UnmanagedType.Interface)] 
            point point, [MarshalAs(UnmanagedType.IDispatch)] 
            out object snapGeometry, [MarshalAs(UnmanagedType.Interface)] 
            out point snapPoint, out int snapType, out double snapDistance, 
            out int keyPointIndex, out int keyPointTotalIndex, 
            [Optional, MarshalAs(UnmanagedType.Struct)] out object snapLine);
    }
}
