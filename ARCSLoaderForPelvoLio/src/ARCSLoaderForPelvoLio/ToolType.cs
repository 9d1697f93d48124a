/*
 * Lists the tool kinds; None is -1, so Opener numbers from 0.
 */
namespace ARCSLoaderForPelvoLio
{
    public enum ToolType
    {
        None = -1,
        Opener,
        Point,
        RectEntire,
        RectPart,
        PolyEntire,
        PolyPart,
        WayPoint
    }
}
