/*
 * Vertical datum codes as enum values, numbered up from zero and again from 100; members marked
 * EditorBrowsable Never stay usable but are hidden from completion lists.
 */
using System.Runtime.InteropServices.ComTypes;
using System.ComponentModel;
using Pelrenor.CoordSystems.Interop;
namespace Pelrenor.CoordSystems.Interop
{
	public enum CSVerticalDatumConstants
	{
		csvdUserDefined,
		csvdNGVD29,
		csvdNAVD88,
		csvdAHD71,
		csvdIGLD55,
		csvdONTGL,
		csvdTsingtao,
		csvdUELN55,
		csvdUELN73,
		csvdUELN7381,
		csvdCVR28,
		csvdUELN9598,
		csvdIGLD85,

		[EditorBrowsable(EditorBrowsableState.Never)]
		csvdNAD83,

		csvdUnspecified,

		[EditorBrowsable(EditorBrowsableState.Never)]
		csvdGeoid = 100,
		csvdEllipsoid,
		csvdEGM,
		csvdNGSGravimetric,

		[EditorBrowsable(EditorBrowsableState.Never)]
		csvdNZVDGeoid,

		/// <summary>
		/// Set to 104, which csvdNZVDGeoid already gets by counting on from csvdGeoid = 100, so
		/// both names share one value.
		/// </summary>
		csvdNZVD2009 = 104,
		csvdBrazilImbituba,
		csvdDHHN92,
		csvdRH00,
		csvdRH70,
		csvdRH2000,
		csvdEVRF2000,
		csvdEVRF2007,
		csvdJSLD1949,
		csvdAlicante,
		csvdCascais,
		csvdRCJubailLocal
	}

}
