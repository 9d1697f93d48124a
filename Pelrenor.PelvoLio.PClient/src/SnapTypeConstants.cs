namespace Pelrenor.PelvoLio.PClient
{
    using System;

    // 
    // This file contains the following enumeration wrapper definitions:
    //
    // SnapTypeConstants = enum
    // 

    // 
    // Enum:      SnapTypeConstants
    // Properties: 14
    //	   SnapType:gmssNotSnapped        Value:       -1
    //	   SnapType:gmssOnElement         Value:        0
    //	   SnapType:gmssOnVertex          Value:        1
    //	   SnapType:gmssOnEndVertex       Value:        2
    //	   SnapType:gmssOnOrigin          Value:     1001
    //	   SnapType:gmssOnCorner          Value:     1002
    //	   SnapType:gmssOnMidPoint        Value:     1003
    //	   SnapType:gmssOnEndPoint        Value:     1004
    //	   SnapType:gmssOnDerivedMidPoint Value:     1006
    //	   SnapType:gmssOnElementParallel Value:     1100
    //	   SnapType:gmssOnParallel        Value:     1101
    //	   SnapType:gmssOnIntersection    Value:     1201
    //	   SnapType:gmssOnTangent         Value:     1202
    //	   SnapType:gmssOnPerpendicular   Value:     1203
    //

    public enum SnapTypeConstants
    {

        /// <summary>
        /// 
        ///             A snap was not performed.  This could be because a snap was not 
        ///             found within the tolerance, or because the target has no 
        ///             associated geometry.
        ///         
        /// </summary>
        gmssNotSnapped = -1, 

        /// <summary>
        /// 
        ///             The point snapped somewhere within the geometry and its edges, 
        ///             rather than at a specific feature.
        ///         
        /// </summary>
        gmssOnElement = 0, 

        /// <summary>
        /// 
        ///             The point snapped at a specific vertex
        ///         
        /// </summary>
        gmssOnVertex = 1, 

        /// <summary>
        /// 
        ///             The point snapped at the start or end point of a curve
        ///         
        /// </summary>
        gmssOnEndVertex = 2, 

        /// <summary>
        /// 
        ///             The point snapped at the origin of the geometry
        ///         
        /// </summary>
        gmssOnOrigin = 0x3e9, 

        /// <summary>
        /// 
        ///             The point snapped on a corner of the geometry (bounds)
        ///         
        /// </summary>
        gmssOnCorner = 0x3ea, 

        /// <summary>
        /// 
        ///             The point snapped at the middle point of the geometry edge
        ///         
        /// </summary>
        gmssOnMidPoint = 0x3eb, 

        /// <summary>
        /// 
        ///             The point snapped at the end point of one of the geometry edges.
        ///         
        /// </summary>
        gmssOnEndPoint = 0x3ec, 

        /// <summary>
        /// 
        ///             The point snapped at a derived mid point on the geometry edge
        ///         
        /// </summary>
        gmssOnDerivedMidPoint = 0x3ee, 

        /// <summary>
        /// 
        ///             The point snapped on an element that is parallel to another element
        ///         
        /// </summary>
        gmssOnElementParallel = 0x44c, 

        /// <summary>
        /// 
        ///             The point snapped parallel to a another element
        ///         
        /// </summary>
        gmssOnParallel = 0x44d, 

        /// <summary>
        /// 
        ///             The point snapped at an intersection point of another geometry
        ///         
        /// </summary>
        gmssOnIntersection = 0x4b1, 

        /// <summary>
        /// 
        ///             The point snapped at the point tangent to the geometry
        ///         
        /// </summary>
        gmssOnTangent = 0x4b2, 

        /// <summary>
        /// 
        ///             The point snapped at the point perpendicular from the target.
        ///         
        /// </summary>
        gmssOnPerpendicular = 0x4b3, 
    }
}
