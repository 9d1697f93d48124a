/*
 * Int-backed enumeration of three values, 0 through 2, hidden in the type library. The names
 * contrast regenerating with reusing something existing.
 */
namespace Pelrenor.PelvoLio.PDBPipe {
    using System.Runtime.InteropServices;
    
    
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [GuidAttribute("0971339C-9D72-11D5-9283-0000E22B9EF0")]
    public enum CacheFileModeConstants : int {
        
        gmicpAlwaysRegenerate = 0,
        
        gmicpRegenerateOnSchemaChange = 1,
        
        gmicpUseExisting = 2,
    }
}
