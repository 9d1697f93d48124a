// Stands in for the declarations of the host's event control type library that this part lacks.
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.GMEventControlLib
{
    [ComImport, Guid("2635E9FD-96C9-11CF-8638-08003601B01F"), CoClass(typeof(EventControlClass))]
    public interface EventControl : _DGMEventControl, _DGMEventControlEvents_Event { }

    [ComVisible(false)]
    public interface _DGMEventControlEvents_Event { }
}
