namespace Pelrenor.PelvoLio.PDBPipe
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The managed definition of the FieldListModeConstants enumeration.
	/// </summary>
	[Guid("097133AF-9D72-11D5-9283-0000E22B9EF0")]
	public enum FieldListModeConstants
	{
		/// <summary>
		/// No member equals zero, so a default value matches neither mode.
		/// </summary>
		gmsppExcludeFields = 1,
		gmsppIncludeFields = 2,
	}
}
