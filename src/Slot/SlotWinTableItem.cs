/*
 * Pairs one SlotCash value with the screen positions of its two text parts: the cash amount and
 * the text built from SG. Update recentres the pair on each call, and the draw methods pass those
 * positions on to SlotCash.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Slot
{
    public class SlotWinTableItem
    {
        #region atributes

        private SlotCash slotCash;
        private Vector2 position1;
        private Vector2 position2;

        #endregion

        #region constructors

        public SlotWinTableItem(SpriteFont cashFont, SpriteFont sgFont, Int32 cash, Int32 sg, Vector2 position)
        {
            this.slotCash = new SlotCash(cash, sg, cashFont, sgFont);
            this.position1 = position;
            this.position2 = new Vector2();
        }
        #endregion

        #region getters

        public SlotCash SlotCash { get { return this.slotCash; } set { this.slotCash = value; } }

        public Vector2 Position1 { get { return this.position1; } }

        public Vector2 Position2 { get { return this.position2; } }

        #endregion

        #region methods

        
        public void Update()
        {
            Vector2 size;

            // The combined width of the cash text and the " + n SG" text is centred on x = 96 for
            // items left of 192, and on 928 otherwise. position2 starts where the cash text ends.
            // For example, widths 40 and 60 give position1.X = 46 and position2.X = 86. A centred
            // item stays on the same side on later calls as long as its width is at most 1472.
            if (position1.X < 192)
            {
                size = slotCash.CashFont.MeasureString(slotCash.Cash.ToString());
                size += slotCash.SGFont.MeasureString(" + " + slotCash.SG.ToString() + "SG");
                position1.X = 96 - size.X / 2;
                size = slotCash.CashFont.MeasureString(slotCash.Cash.ToString());
                position2.X = position1.X + size.X;
                position2.Y = position1.Y;
            }
            else
            {
                size = slotCash.CashFont.MeasureString(slotCash.Cash.ToString());
                size += slotCash.SGFont.MeasureString(" + " + slotCash.SG.ToString() + "SG");
                position1.X = 928 - size.X / 2;
                size = slotCash.CashFont.MeasureString(slotCash.Cash.ToString());
                position2.X = position1.X + size.X;
                position2.Y = position1.Y;
            }
        }
        
        public void DrawCash(SpriteBatch spriteBatch, Vector2 cashPosition, Color color)
        {
            slotCash.DrawCash(spriteBatch, cashPosition, color);
        }

        public void DrawSG(SpriteBatch spriteBatch, Vector2 sgPosition, Color color)
        {
            // The SG part is drawn only when slotCash.SG is above zero.
            if (slotCash.SG > 0)
                slotCash.DrawSG(spriteBatch, sgPosition, color);
        }

        #endregion
    }
}
