// Stands in for the declarations of the host's coordinate systems type library that this part lacks.
// Every Guid here is new, standing in for the host's.
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
	/// <summary>
	/// These enums have no members in this stub, so a value can only be made by a cast such as
	/// (CSPointConstants)2, and a default value is 0.
	/// </summary>
	public enum CSPointConstants { }
	public enum CSBaseStorageConstants { }
	public enum CSHeightStorageConstants { }
	public enum CSLongitudeNormalizationConstants { }
	public enum CSTransDirectionConstants { }

	[ComImport, Guid("F4CEE2C6-2BB8-4107-B2CF-1E1E7E9FEE3F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGMCoordSystem4 { }

	[ComImport, Guid("81A54597-FADA-413B-B37C-FDB022E79073")]
	public interface CoordSystem { }

	[ComImport, Guid("6DC8C341-C870-4C49-8208-F1866E94C5D2")]
	public interface AltCoordSystemPaths { }

	[ComImport, Guid("8E779C82-95D1-44AF-9A26-F416F1C21E0C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMCoordSystemsMgr { }

	[ComImport, Guid("31EBE8BB-EA91-4144-8D0A-0095D11C6F4F")]
	public interface UnitAndFormatSpec { }

	[ComImport, Guid("B8E626F2-9887-4F17-AE7A-0E48EB272270")]
	public interface ProjSpace { }

	[ComImport, Guid("0CFD383C-9B8B-4E2C-A342-918BB354F889")]
	public interface GeogSpace { }

	[ComImport, Guid("536F351B-92BF-4504-AAFD-32743D6AA19A")]
	public interface PaperSpace { }

	[ComImport, Guid("F3A1B32D-9018-4F96-9019-F55FB52A360E")]
	public interface SingleParameterConstraint { }

	[ComImport, Guid("77BA722F-3A13-4422-80A0-C70505805797"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMSingleParameterConstraints { }

	[ComImport, Guid("8A90A7FE-ACCA-4E37-A1FA-CB1505D2CB7B")]
	public interface Link { }

	[ComImport, Guid("8E779C82-95D1-44AF-9A26-F416F1C21E0C"), CoClass(typeof(CoordSystemsMgrClass))]
	public interface CoordSystemsMgr : DGMCoordSystemsMgr { }

	[ComImport, Guid("77BA722F-3A13-4422-80A0-C70505805797"), CoClass(typeof(SingleParameterConstraintsClass))]
	public interface SingleParameterConstraints : DGMSingleParameterConstraints { }
}
