// Stand-in: declarations of the GIS host's (PelvoLio) COM types that the loader names but the first commit
// does not hold. The host is not rebuilt: these only let the loader compile and be driven by an example.
// They are ordinary declarations (no TypeIdentifier), so callers outside this assembly can name them. The GUIDs
// are new ones standing in for the host's, which the first commit does not give.
namespace Pelrenor.PelvoLio.PelvoLio
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5B0E2C51-3D7A-4F0E-9C61-2F4E1A8B7D01"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
    }
}

namespace Pelrenor.PelvoLio.PCmdMgr
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5B0E2C51-3D7A-4F0E-9C61-2F4E1A8B7D02"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface GMViewListeners
    {
    }
}
