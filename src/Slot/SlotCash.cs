/*
 * Carries one payout by value: an amount and an SG count, each paired with the font that DrawCash
 * or DrawSG draws it in. OnWinLine reads Cash and SG from the SlotCash a win event hands it and
 * adds them to the boxes and totals.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Slot
{
    /// <summary>
    /// A payout: an amount with an SG count, and the fonts each is drawn in.
    /// </summary>
    public struct SlotCash
    {
        #region atributes

        private Int32 cash;
        private Int32 sg;
        private SpriteFont cashFont;
        private SpriteFont sgFont;

        #endregion

        #region constructors

        public SlotCash(Int32 cash, Int32 sg, SpriteFont cashFont, SpriteFont sgFont)
        {
            this.cash = cash;
            this.sg = sg;
            this.cashFont = cashFont;
            this.sgFont = sgFont;
        }

        #endregion

        #region getters

        /// <summary>
        /// Because SlotCash is a struct, setting Cash or SG on a copy, such as one returned by a
        /// method or property, leaves the original unchanged.
        /// </summary>
        public Int32 Cash { get { return this.cash; } set { this.cash = value; } }

        public Int32 SG { get { return this.sg; } set { this.sg = value; } }

        public SpriteFont CashFont { get { return this.cashFont; } }

        public SpriteFont SGFont { get { return this.sgFont; } }

        #endregion

        #region methods

        public void DrawCash(SpriteBatch spriteBatch, Vector2 position, Color color)
        {
            // The amount is drawn as its plain integer text; 1500, for example, becomes "1500".
            spriteBatch.DrawString(this.cashFont, this.cash.ToString(), position, color);
        }

        /// <summary>
        /// Draws the text SlotWinTableItem.Update measures: " + " then the count and "SG".
        /// </summary>
        public void DrawSG(SpriteBatch spriteBatch, Vector2 position, Color color)
        {
            // With an SG count of 3, the drawn text is " + 3SG".
            spriteBatch.DrawString(this.sgFont, " + " + this.sg.ToString() + "SG", position, color);
        }

        #endregion
    }
}
