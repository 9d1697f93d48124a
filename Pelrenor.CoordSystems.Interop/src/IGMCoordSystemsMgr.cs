/*
 * Declares the COM interface of a manager object that hands out a coordinate-system object and an
 * alternate-paths object as read-only interface properties. Because CoordSystem has DispId 0 and
 * is the DefaultMember, it is the default value for late-bound callers.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
  [Guid("F72FA286-FD81-4CF6-865C-6564681C913B")]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden)]
  [ComImport]
  [DefaultMember("CoordSystem")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGMCoordSystemsMgr
  {
    [DispId(0)]
    CoordSystem CoordSystem
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1)]
    AltCoordSystemPaths AltCoordSystemPaths
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
