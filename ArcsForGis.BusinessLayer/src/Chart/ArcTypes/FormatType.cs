/*
 * Unknown is 0, so an unset FormatType reads as Unknown.
 */
namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
    public enum FormatType
    {
        Unknown,
        HCRF_A,
        HCRF_B,
        HCRF_Z,
    }
}
