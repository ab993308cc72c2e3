/*
 * Nine alignment anchors: four edges, four corners and the centre.
 */
namespace GameFramework.GameTypes
{
    public enum Align
    {
        Top,
        TopLeft,
        TopRight,
        Bottom,
        BottomLeft,
        BottomRight,
        Left,
        Right,
        Center,
    }
}
