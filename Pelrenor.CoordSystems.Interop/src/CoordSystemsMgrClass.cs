/*
 * Runtime-callable wrapper for a creatable COM coclass: the CLR creates the COM object, and the
 * two read-only interface properties are forwarded to it, not run in managed code.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("2276C702-09C3-454F-9247-2677E8FE8209")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("CoordSystem")]
	public class CoordSystemsMgrClass : DGMCoordSystemsMgr, CoordSystemsMgr, IGMCoordSystemsMgr
	{
		/// <summary>
		/// Explicit implementation, so callers reach it through the interface; it is also the
		/// class's default member.
		/// </summary>
		extern CoordSystem IGMCoordSystemsMgr.CoordSystem
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern AltCoordSystemPaths IGMCoordSystemsMgr.AltCoordSystemPaths
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
