namespace Pelrenor.PelvoLio.PDBPipe
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the GCSChamberlinTrimetricConstants enumeration.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public abstract class GCSChamberlinTrimetricConstants
	{
		/// <summary>
		/// The underlying COM component maps these constants to the following values: <br />gdbctOriginUserSpecified = 0, gdbctOriginAutomatic = 1
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		public const short gdbctOriginUserSpecified = 0;

		/// <summary>
		/// The underlying COM component maps these constants to the following values: <br />gdbctOriginUserSpecified = 0, gdbctOriginAutomatic = 1
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		public const short gdbctOriginAutomatic = 1;
	}

}
