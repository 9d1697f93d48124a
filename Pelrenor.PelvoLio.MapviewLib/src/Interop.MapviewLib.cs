/*
 * Declares the value sets and the COM class for a map view control. It holds enums for the kinds
 * of extent and property change, int constant groups for select behavior and cursor types, a class
 * whose view methods are routed to the native control by DispId, and a helper that receives the
 * control's four events. Event data flows from the control to a sink method and then to that
 * sink's delegate field, and a sink whose field is null drops the event. Every view method except
 * AboutBox returns the native int result directly, because PreserveSig keeps the runtime from
 * turning it into an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.MapviewLib
{
    /// <summary>
    /// Identifies which operation changed the view, and the sink passes it as ChangeType to both
    /// extent events. Values run from 1 to 11 with no zero member, so
    /// default(ExtentChangeConstants) has no name.
    /// </summary>
    public enum ExtentChangeConstants
    {
        gmmvFit = 1,
        gmmvZoomArea = 2,
        gmmvZoom = 3,
        gmmvPan = 4,
        gmmvCenter = 5,
        gmmvRotate = 6,
        gmmvPreviousView = 7,
        gmmvFitSelectedObjects = 8,
        gmmvCenterSelectedObjects = 9,
        gmmvFitSelectedLegendEntries = 10,
        gmmvSetDisplayScale = 11,
    }
    /// <summary>
    /// Identifies the property reported by the two property-change events. Like the extent enum it
    /// starts at 1, so a zero value has no name.
    /// </summary>
    public enum PropertyChangeConstants
    {
        gmmvBackgroundColor = 1,
        gmmvCustomCursorFileName = 2,
        gmmvDefaultZ = 3,
        gmmvLocateTolerance = 4,
        gmmvMousePointer = 5,
        gmmvPreservingMapScaleWhenResizing = 6,
        gmmvSelectBehavior = 7,
        gmmvSelectBehaviorConditions = 8,
        gmmvSelectBehaviorZoomFactor = 9,
        gmmvZoomFactor = 10,
    }
    /// <summary>
    /// Abstract class used only to hold int constants. The two groups share the values 1 and 2, so
    /// gmwHighlightOnly equals gmwAnyWindowActive, and an int alone does not show which group it
    /// came from.
    /// </summary>
    public abstract class MapSelectBehaviorConstants
    {
        public const int gmwHighlightOnly = 1;
        public const int gmwHighlightAndCenter = 2;
        public const int gmwHighlightAndFit = 3;
        /// <summary>
        /// Second group of values. Because 1 and 2 repeat, one switch statement cannot have case
        /// labels for constants from both groups, since duplicate labels do not compile.
        /// </summary>
        public const int gmwAnyWindowActive = 1;
        public const int gmwThisWindowNotActive = 2;
    }
    /// <summary>
    /// Cursor ids for the control. The values are neither contiguous nor declared in ascending
    /// order, so code must not loop over a range or rely on their order.
    /// </summary>
    public abstract class CursorTypeConstants
    {
        public const int gmmvctCrossHair = 106;
        public const int gmmvctNWArrow = 126;
        public const int gmmvctCrossHairZeroTolerance = 170;
        public const int gmmvctPan = 171;
        public const int gmmvctRotate = 169;
        public const int gmmvctNWArrowWithEllipsis = 146;
        public const int gmmvctCrossHairOnElement = 167;
        public const int gmmvctNWArrowOnEndPoint = 176;
        public const int gmmvctNWArrowOnElement = 175;
        public const int gmmvctNWArrowOnVertex = 174;
        public const int gmmvctCrossHairOnEndPoint = 173;
        public const int gmmvctCrossHairOnVertex = 168;
        public const int gmmvctZoomIn = 187;
        public const int gmmvctZoomOut = 188;
        public const int gmmvctCustomCursor = 99;
        public const int gmmvctCrossHairOnCorner = 190;
        public const int gmmvctCrossHairOnMidPoint = 191;
        public const int gmmvctCrossHairOnOrigin = 192;
        public const int gmmvctRasterOpenSymbol = 193;
        public const int gmmvctRasterClosedSymbol = 194;
        public const int gmmvctRasterIntersection = 195;
        public const int gmmvctRasterEndPoint = 196;
        public const int gmmvctRasterCorner = 197;
        public const int gmmvctRasterCenter = 198;
        public const int gmmvctCrossHairOnIntersection = 199;
        public const int gmmvctCrossHairOnTangent = 210;
        public const int gmmvctCrossHairOnPerpendicular = 211;
        public const int gmmvctBlank = 219;
    }

    /// <summary>
    /// ComImport with this Guid makes new GMMapViewClass() create the native object by that class
    /// id rather than run managed code. ComSourceInterfaces names _DMapviewEvents as the interface
    /// through which the object's events arrive.
    /// </summary>
    [ComImport, ComSourceInterfaces(typeof(_DMapviewEvents)), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("47E3FD0D-88A2-11CF-A17B-08003606E802")]
    public class GMMapViewClass : _DMapview, GMMapView, _DMapviewEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int Fit();
        /// <summary>
        /// Takes the two corner points of the target area, each as world x, y and z.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int ZoomArea(double x1, double y1, double z1, double x2, double y2, double z2);
        /// <summary>
        /// bMoveToCenter is an optional object marshalled as a VARIANT. When a C# caller leaves it
        /// out, Type.Missing is passed in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern int Zoom(bool bZoomOut, bool bZoomOnCntrPoint, double zoomPointX, double zoomPointY, double zoomPointZ, [Optional, MarshalAs(UnmanagedType.Struct), In] object bMoveToCenter);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern int Pan(double deltaX, double deltaY, double deltaZ);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern int Center(double x, double y, double z);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern int Rotate(double angle);
        /// <summary>
        /// Results come back through the six ref arguments, which C# requires to be assigned before
        /// the call. The int return is only the call's status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern int GetRange(ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2);
        /// <summary>
        /// Converts integer window coordinates to world x, y and z. WorldToWindow goes the other
        /// way and takes z as input but returns only the window x and y.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern int WindowToWorld(int windowX, int windowY, ref double worldX, ref double worldY, ref double worldZ);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern int WorldToWindow(double worldX, double worldY, double worldZ, ref int windowX, ref int windowY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetViewMatrix(ref double transX, ref double transY, ref double scaling);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        public virtual extern int PreviousView();
        /// <summary>
        /// bRedrawAll is optional and is passed as a VARIANT, or as Type.Missing when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern int Refresh([Optional, MarshalAs(UnmanagedType.Struct), In] object bRedrawAll);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern int BeginDynamic();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern int EndDynamic();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1d)]
        public virtual extern int FitSelectedObjects([Optional, MarshalAs(UnmanagedType.Struct), In] object ZoomFactor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern int CenterSelectedObjects();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x21)]
        public virtual extern int BroadcastWorldPoint(int nMsg, int nMetaKeyFlag, double worldX, double worldY, double worldZ, [Optional, MarshalAs(UnmanagedType.Struct), In] object bMoveCursor);
        /// <summary>
        /// Each of the six arguments is an optional VARIANT, so a caller can supply any subset, and
        /// omitted ones go across as Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x27)]
        public virtual extern int ExecutePrint([Optional, MarshalAs(UnmanagedType.Struct), In] object preferenceSet, [Optional, MarshalAs(UnmanagedType.Struct), In] object scaleBar, [Optional, MarshalAs(UnmanagedType.Struct), In] object northArrow, [Optional, MarshalAs(UnmanagedType.Struct), In] object outFile, [Optional, MarshalAs(UnmanagedType.Struct), In] object interruptDialog, [Optional, MarshalAs(UnmanagedType.Struct), In] object legendView);
        /// <summary>
        /// Hidden in the type library. Unlike ZoomArea, which takes two corners, it takes four
        /// corner points, each as x, y and z.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x29), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int ZoomRectangle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4);
        /// <summary>
        /// The converted distance is returned through the ref argument.
        /// WorldDistanceToWindowDistance below is the reverse conversion and uses the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2a), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int WindowDistanceToWorldDistance(double dWindowDistance, ref double dWorldDistance);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2b)]
        public virtual extern int WorldDistanceToWindowDistance(double dWorldDistance, ref double dWindowDistance);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2d)]
        public virtual extern int FitSelectedLegendEntries();
        /// <summary>
        /// -552 is the standard dispatch id for an ActiveX control's About box. This is the one
        /// method here declared void.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// Receives the control's event calls and hands each one to its matching delegate field. Each
    /// event has a single field, so a handler is attached by setting or combining that field, and a
    /// null field turns the event into a no-op.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DMapviewEvents_SinkHelper : _DMapviewEvents
    {
        public _DMapviewEvents_AfterExtentChangeEventHandler m_AfterExtentChangeDelegate;
        public _DMapviewEvents_BeforeExtentChangeEventHandler m_BeforeExtentChangeDelegate;
        public _DMapviewEvents_AfterPropertyChangeEventHandler m_AfterPropertyChangeDelegate;
        public _DMapviewEvents_BeforePropertyChangeEventHandler m_BeforePropertyChangeDelegate;
        /// <summary>
        /// Starts at zero, and nothing in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the new view state through unchanged: position, rotation, map scale factor,
        /// window scale and the iLayout flag.
        /// </summary>
        public void AfterExtentChange(ExtentChangeConstants ChangeType, double WorldX, double WorldY, double WorldZ, double WorldRotate, double MapScaleFactor, double WindowScale, bool iLayout)
        {
            if (m_AfterExtentChangeDelegate != null)
            {
                m_AfterExtentChangeDelegate(ChangeType, WorldX, WorldY, WorldZ, WorldRotate, MapScaleFactor, WindowScale, iLayout);
            }
        }

        /// <summary>
        /// Cancel is passed by reference through to the handler, so a handler that sets it to true
        /// hands that value back to the caller. With no handler, Cancel keeps whatever the caller
        /// passed in.
        /// </summary>
        public void BeforeExtentChange(ExtentChangeConstants ChangeType, double x, double y, double z, double WorldRotate, double MapScaleFactor, double WindowScale, ref bool Cancel)
        {
            if (m_BeforeExtentChangeDelegate != null)
            {
                m_BeforeExtentChangeDelegate(ChangeType, x, y, z, WorldRotate, MapScaleFactor, WindowScale, ref Cancel);
            }
        }

        /// <summary>
        /// NewValue arrives as an object, so a handler must cast it according to PropertyChanged.
        /// </summary>
        public void AfterPropertyChange(PropertyChangeConstants PropertyChanged, object NewValue, bool RedrawAll)
        {
            if (m_AfterPropertyChangeDelegate != null)
            {
                m_AfterPropertyChangeDelegate(PropertyChanged, NewValue, RedrawAll);
            }
        }

        /// <summary>
        /// Both NewValue and Cancel are passed by reference, so a handler can replace the value
        /// about to be applied as well as veto the change. OldValue is input only.
        /// </summary>
        public void BeforePropertyChange(PropertyChangeConstants PropertyChanged, object OldValue, ref object NewValue, ref bool Cancel)
        {
            if (m_BeforePropertyChangeDelegate != null)
            {
                m_BeforePropertyChangeDelegate(PropertyChanged, OldValue, ref NewValue, ref Cancel);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. A new sink has every delegate
        /// set to null and the cookie at zero, so it forwards no events until its fields are
        /// assigned.
        /// </summary>
        internal _DMapviewEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AfterExtentChangeDelegate = null;
            m_BeforeExtentChangeDelegate = null;
            m_AfterPropertyChangeDelegate = null;
            m_BeforePropertyChangeDelegate = null;
        }
    }
}
