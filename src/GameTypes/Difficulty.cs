/*
 * Seven difficulty levels, numbered 0 (Easier) to 6 (Impossible) in declaration order.
 */
namespace GameFramework.GameTypes
{
    public enum Difficulty
    {
        Easier,
        Easy,
        Normal,
        Hard,
        Hardiest,
        Expert,
        Impossible,
    }
}
