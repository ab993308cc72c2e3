/*
 * Declares the enums the slot game code uses for screens, spin states, risk-game states, paylines,
 * reel symbols and columns. Each enum counts from zero in declaration order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.Slot
{
    #region atributes

    public enum SlotGameMode { Game = 0, Risk, SGStyle, Table, Control, GameOver, Menu, Options, Other, Credits }
    public enum SGMode { Rotate = 0, Static, Win, Lose }
    public enum RiskMode { Blink = 0, Risking, Win, Lose }
    public enum LineType { L123 = 0, L126, L129, L153, L156, L159, L183, L186, L189, L423, L426, L429, L453, L483, L723, L726, L729, L753, L783 } // 18 + 1 = 19
    /// <summary>
    /// There are 23 members, so the values run from 0 to 22.
    /// </summary>
    public enum ItemType { Dollar = 0, Banana, Cherry, Apple, Plum, Orange, Bar, Jocker, Melon, Seven, Pear, Strawbery, Lemon, Skull, Crown, Nine, J, K, Scater, Q,Anchor,Ten, Cap }
    public enum ColumnType { One = 0, Two, Three, Four, Five }
    #endregion
}
