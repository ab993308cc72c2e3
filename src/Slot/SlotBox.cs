/*
 * Keeps a credit balance in two parts, whole units and hundredths, and draws it inside a box
 * texture as a large number followed by a smaller two-digit part. AddCash queues a win, and Update
 * moves that win into the balance a little on each call. Each step plays a sound, and
 * SlotAttributes.WinCashDown is raised once the queue is empty. A win therefore only lands if
 * Update runs every frame. AddBet and RemoveCash change the balance directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace GameFramework.Slot
{
    public class SlotCashBox
    {
        #region atributes

        private Texture2D boxTexture;
        private Vector2 boxPosition;
        private Vector2 textPosition;
        /// <summary>
        /// Holds the whole units of the balance; cashCent holds the remainder, which Update and
        /// RemoveCash keep between 0 and 99.
        /// </summary>
        private int cashEuro;
        private int cashCent;
        /// <summary>
        /// Holds the win, in hundredths, that Update still has to move into the balance.
        /// </summary>
        private int win;
        private String textBig;
        private String textSmall;

        private GameTime time;

        /// <summary>
        /// AddCash sets this flag, and Update clears it once the pending win has been fully
        /// counted.
        /// </summary>
        private bool done;

        #endregion

        #region constructors

        public SlotCashBox(Texture2D texture, Vector2 position)
        {
            this.boxTexture = texture;
            this.boxPosition = position;
            this.textPosition = new Vector2(position.X, position.Y - 14);
            this.cashCent = 0;
            this.cashEuro = 0;
            this.time = new GameTime();
            this.done = false;
            this.textSmall = "";
            this.textBig = "0";
        }

        #endregion

        #region getters

        public Int32 Cash
        {
            get
            {
                // Returns the total in hundredths; for example, 12 units and 5 hundredths give
                // 1205.
                return (this.cashEuro * 100 + this.cashCent); 
            }
        }

        #endregion

        #region methods

        public void Draw(SpriteBatch spriteBatch,SpriteFont smallFont, SpriteFont bigFont, SpriteFont textFont, String text, Color textColor)
        {
            spriteBatch.Draw(this.boxTexture, this.boxPosition, Color.White);

            Vector2 big = bigFont.MeasureString(textBig);
            Vector2 small = smallFont.MeasureString(textSmall);

            // The small part is right-aligned to the box's right edge, and the large part sits
            // just left of it, both near the bottom. The caption is drawn above the box's top-left
            // corner, raised by its own measured height.
            Vector2 smallTextPosition = new Vector2(this.boxPosition.X + this.boxTexture.Width - small.X, this.boxPosition.Y + this.boxTexture.Height - small.Y + 4);
            this.textPosition = new Vector2(this.boxPosition.X + this.boxTexture.Width - small.X - big.X, this.boxPosition.Y + this.boxTexture.Height - big.Y + 7);

            spriteBatch.DrawString(bigFont, this.textBig, this.textPosition, textColor);
            spriteBatch.DrawString(smallFont, this.textSmall, smallTextPosition, textColor);

            big = textFont.MeasureString(text);

            spriteBatch.DrawString(textFont, text, new Vector2(boxPosition.X, boxPosition.Y - big.Y), Color.White);
        }

        public void Update()
        {
            Int32 units;

            // Each call moves one hundredth into the balance. While more than 100 remain, 100 more
            // go into the whole units, and the same happens with 1000 and 10000 above those marks,
            // so large wins count faster. For example, a pending 250 becomes 149 on the first
            // call, adding one hundredth and one unit. It becomes 48 on the next call and then
            // drops by one per call.
            if (this.done == true)
            {
                SlotAttributes.SlotEffectManager[2].Play();
                this.win--;
                this.cashCent++;

                if (this.win > 100) 
                { 
                    this.win -= 100; 
                    this.cashEuro += 1; 
                }

                if (this.win > 1000) 
                { 
                    this.win -= 1000; 
                    this.cashEuro += 10; 
                }

                if (this.win > 10000) 
                { 
                    this.win -= 10000; 
                    this.cashEuro += 100; 
                }

                if (this.cashCent >= 100) 
                { 
                    units = this.cashCent / 100; 
                    this.cashCent -= (units * 100); 
                    this.cashEuro += units;
                }

                // The balance is capped at 9999.99, and any win still pending at that point is
                // dropped.
                if (this.cashEuro > 9999)
                {
                    this.cashEuro = 9999;
                    this.cashCent = 99;
                    this.win = 0;
                }

                this.textBig = this.cashEuro.ToString();
                this.textSmall = this.cashCent.ToString();

                if (this.cashCent < 10 && this.cashCent >= 0)
                {
                    this.textSmall = "0" + this.cashCent.ToString();
                }

                if (this.win <= 0)
                {
                    this.done = false;
                    SlotAttributes.WinCashDown = true;
                }
                else
                {
                    SlotAttributes.WinCashDown = false;

                    if (this.cashEuro == 0 && this.cashCent > 0)
                        this.textBig = "";

                    if (this.cashEuro > 0 && this.cashCent == 0)
                        this.textSmall = "00";

                    if (this.cashCent == 0 && this.cashEuro == 0)
                        this.textSmall = "";
                }
            }

            // These formatting rules also run when nothing is being counted, so text set by AddBet
            // or RemoveCash is corrected on the next call. The large part is hidden when only
            // hundredths remain, the small part shows "00" when the hundredths are zero, and it is
            // empty for a zero balance.
            if (this.cashEuro == 0 && this.cashCent > 0) 
                this.textBig = "";

            if (this.cashEuro > 0 && this.cashCent == 0) 
                this.textSmall = "00";

            if (this.cashCent == 0 && this.cashEuro == 0) 
                this.textSmall = "";
        }
        
        public void AddCash(int value)
        {
            this.win += value;
            this.done = true;
        }

        public void AddBet(int value)
        {
            // Only 10 and 100 reset the other part of the balance; 20 to 50 keep the whole units
            // and 200 to 500 keep the hundredths. Any other value leaves the balance unchanged but
            // still refreshes the text, without zero padding.
            switch (value)
            {
                case 10:
                    {
                        this.cashCent = value;
                        this.cashEuro = 0;
                        break;
                    }

                case 20:
                    {
                        this.cashCent = value;
                        break;
                    }

                case 30:
                    {
                        this.cashCent = value;
                        break;
                    }

                case 40:
                    {
                        this.cashCent = value;
                        break;
                    }

                case 50:
                    {
                        this.cashCent = value;
                        break;
                    }

                case 100:
                    {
                        this.cashCent = 0;
                        this.cashEuro = 1;
                        break;
                    }

                case 200:
                    {
                        this.cashEuro = 2;
                        break;
                    }

                case 300:
                    {
                        this.cashEuro = 3;
                        break;
                    }

                case 400:
                    {
                        this.cashEuro = 4;
                        break;
                    }

                case 500:
                    {
                        this.cashEuro = 5;
                        break;
                    }
            }

            this.textBig = this.cashEuro.ToString();
            this.textSmall = this.cashCent.ToString();
        }

        public void RemoveCash(int value)
        {
            int units;

            // value is in hundredths. When value is under 100 and larger than the hundredths held,
            // one whole unit is borrowed; for example, 30 hundredths minus 50 leaves one unit less
            // and 80. A value of 100 or more first subtracts its whole units and then recurses
            // with the rest, so removing 250 from 5.30 gives 3.30 and then 2.80.
            if ((this.cashCent - value) < 0 && value < 100)
            {
                this.cashEuro--;
                this.cashCent += (100 - value);

                this.textSmall = this.cashCent.ToString("00");
                this.textBig = this.cashEuro.ToString();
            }
            else
            {
                if ((this.cashCent - value) >= 0 && value < 100)
                {
                    this.cashCent -= value;
                }
                else
                {
                    units = value / 100;
                    this.cashEuro -= units;
                    value -= (units * 100);

                    this.RemoveCash(value);
                }
                this.textSmall = this.cashCent.ToString("00");
                this.textBig = this.cashEuro.ToString();
            }
            
        }

        public bool ChechMousePosition()
        {
            MouseState myMouseState = SlotAttributes.PrevMouseState;

            // Uses the mouse state stored in SlotAttributes.PrevMouseState; the strict comparisons
            // count points on the box border as outside.
            if (myMouseState.X > this.boxPosition.X && myMouseState.X < this.boxTexture.Width + this.boxPosition.X
                && myMouseState.Y > this.boxPosition.Y && myMouseState.Y < this.boxTexture.Height + this.boxPosition.Y)
                return true;

            return false;
        }

        #endregion
    }

    /// <summary>
    /// Wraps a list of vectors; Remove drops only the first equal vector.
    /// </summary>
    public class Position
    {
        private List<Vector2> data;

        public Position() { data = new List<Vector2>(); }

        public Position(Int32 count) { data = new List<Vector2>(count); }

        public Vector2 this[Int32 index] { get { return data[index]; } set { data[index] = value; } }

        public int Count { get { return this.data.Count; } }

        public void Add(Vector2 item) { this.data.Add(item); }

        public void RemoveAt(Int32 index) { this.data.RemoveAt(index); }

        public void Remove(Vector2 item) { this.data.Remove(item); }
    }
}
