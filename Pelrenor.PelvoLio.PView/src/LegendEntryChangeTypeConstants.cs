/*
 * Kinds of legend entry change, numbered 1 to 14, so the value 0 has no name.
 */
namespace Pelrenor.PelvoLio.PView
{
    public enum LegendEntryChangeTypeConstants
    {
        gmlectAll = 1,
        gmlectGeometryFieldName = 2,
        gmlectRecordset = 3,
        gmlectStyle = 4,
        gmlectUnitType = 5,
        gmlectRecordsetStatus = 6,
        gmlectRecordsetContent = 7,
        gmlectPropertySet = 8,
        gmlectName = 9,
        gmlectStatus = 10,
        gmlectSelected = 11,
        gmlectLocatable = 12,
        gmlectDisplayMode = 13,
        gmlectDisplayScaleRange = 14
    }
}
