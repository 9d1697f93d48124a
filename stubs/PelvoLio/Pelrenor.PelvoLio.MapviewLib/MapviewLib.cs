// Stands in for the declarations of the host's map view type library that this part lacks.
// Every Guid here is new, standing in for the host's.
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.MapviewLib
{
    [ComImport, Guid("54FF510A-A6D7-49AB-99A1-E7149A349C92"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMapview { }

    [ComImport, Guid("54FF510A-A6D7-49AB-99A1-E7149A349C92"), CoClass(typeof(GMMapViewClass))]
    public interface GMMapView : _DMapview, _DMapviewEvents_Event { }

    [ComImport, Guid("22C98E93-FC2E-43F9-A955-CB452958C581"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMapviewEvents
    {
        void AfterExtentChange(ExtentChangeConstants ChangeType, double WorldX, double WorldY, double WorldZ, double WorldRotate, double MapScaleFactor, double WindowScale, bool iLayout);
        void BeforeExtentChange(ExtentChangeConstants ChangeType, double x, double y, double z, double WorldRotate, double MapScaleFactor, double WindowScale, ref bool Cancel);
        void AfterPropertyChange(PropertyChangeConstants PropertyChanged, object NewValue, bool RedrawAll);
        void BeforePropertyChange(PropertyChangeConstants PropertyChanged, object OldValue, ref object NewValue, ref bool Cancel);
    }

    /// <summary>
    /// Empty in this stub, so GMMapView exposes no events to hook. In an imported type library this
    /// interface declares one event for each method of _DMapviewEvents, typed with the delegates
    /// below.
    /// </summary>
    [ComVisible(false)]
    public interface _DMapviewEvents_Event { }

    [ComVisible(false)]
    public delegate void _DMapviewEvents_AfterExtentChangeEventHandler(ExtentChangeConstants ChangeType, double WorldX, double WorldY, double WorldZ, double WorldRotate, double MapScaleFactor, double WindowScale, bool iLayout);

    [ComVisible(false)]
    public delegate void _DMapviewEvents_BeforeExtentChangeEventHandler(ExtentChangeConstants ChangeType, double x, double y, double z, double WorldRotate, double MapScaleFactor, double WindowScale, ref bool Cancel);

    [ComVisible(false)]
    public delegate void _DMapviewEvents_AfterPropertyChangeEventHandler(PropertyChangeConstants PropertyChanged, object NewValue, bool RedrawAll);

    [ComVisible(false)]
    public delegate void _DMapviewEvents_BeforePropertyChangeEventHandler(PropertyChangeConstants PropertyChanged, object OldValue, ref object NewValue, ref bool Cancel);
}
