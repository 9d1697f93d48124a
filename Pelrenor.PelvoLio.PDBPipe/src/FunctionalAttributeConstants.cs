namespace Pelrenor.PelvoLio.PDBPipe
{
	using System.Runtime.InteropServices;
 
	/// <summary>
	/// Constants of the functional attributes.
	/// </summary>
	public abstract class FunctionalAttributeConstants
	{
		/// <summary>
		/// The managed definition of the NewLine constant.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public const string NewLine = "\r\n";
	}
}
