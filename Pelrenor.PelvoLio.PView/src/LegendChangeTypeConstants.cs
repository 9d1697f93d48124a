/*
 * Kinds of legend change; numbering starts at 1, so the default value 0 has no name.
 */
namespace Pelrenor.PelvoLio.PView
{
    public enum LegendChangeTypeConstants
    {
        gmlctAll = 1,
        gmlctPropertySet = 2,
        gmlctName = 3,
        gmlctRefresh = 4
    }
}
