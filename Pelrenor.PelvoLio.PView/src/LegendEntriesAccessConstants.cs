/*
 * Access levels for a legend entries collection; numbering starts at 1, so the value 0 has no
 * name.
 */
namespace Pelrenor.PelvoLio.PView
{
    public enum LegendEntriesAccessConstants
    {
        gmlesaReadWrite = 1,
        gmlesaReadOnly = 2,
        gmlesaRestricted = 3
    }
}
