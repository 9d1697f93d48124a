namespace Pelrenor.PelvoLio.PDBPipe
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the GCSBaseStorageConstants enumeration.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public abstract class GCSBaseStorageConstants
	{
		/// <summary>
		/// The underlying COM component maps these constants to the following values: <br />gdbbsProjected = 0, gdbbsGeographic = 1, gdbbsGeocentric = 2
		/// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
		public const short gdbbsProjected = 0;

		/// <summary>
		/// The underlying COM component maps these constants to the following values: <br />gdbbsProjected = 0, gdbbsGeographic = 1, gdbbsGeocentric = 2
		/// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
		public const short gdbbsGeographic = 1;

		/// <summary>
		/// The underlying COM component maps these constants to the following values: <br />gdbbsProjected = 0, gdbbsGeographic = 1, gdbbsGeocentric = 2
		/// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
		public const short gdbbsGeocentric = 2;
	}
}
