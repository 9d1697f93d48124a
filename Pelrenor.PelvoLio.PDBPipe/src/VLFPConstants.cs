using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// constants associated with VLFP
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public abstract class VLFPConstants
    {
        /// <summary>
        /// identifies records to include in the filter
        /// </summary>
        public const int gmvlfpInclusion = 1;

        /// <summary>
        /// identifies records to exclude from the filter
        /// </summary>
        public const int gmvlfpExclusion = 2;
    }
}
