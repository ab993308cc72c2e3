/*
 * Shows the bet cash as a box texture with figures drawn into its bottom-right corner. Update
 * turns cash and mode into smallText, and Draw places the other figures to the left of smallText,
 * so Update should run before Draw each frame. In Game mode cash above 10 is split into a base of
 * 10, a remainder and a hundreds count in the big font; in SGStyle only the cash with an "SG"
 * suffix is shown, in red. Setting Cash also plays the sound effect at index 2 of
 * SlotAttributes.SlotEffectManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Slot
{
    public class SlotBetCashBox
    {
        #region Fields
        string smallText;
        Texture2D boxTexture;
        Color smallTextColor;
        Color bigTextColor;
        Vector2 position;

        bool doubleBet;
        int cash;

        SlotGameMode mode;
        #endregion

        #region Constructors
        public SlotBetCashBox(Texture2D texture, Vector2 position, int cash)
        {
            this.position = position;
            this.cash = cash;

            smallText = "";
            smallTextColor = Color.White;
            bigTextColor = Color.LightGreen;

            doubleBet = false;
            boxTexture = texture;

            mode = SlotGameMode.Game;
        }
        #endregion

        #region Properties
        public Color SmallTextColor { set { smallTextColor = value; } }
        public Color BigTextColor { set { bigTextColor = value; } }

        public bool DoubleBet { set { doubleBet = value; } }
        /// <summary>
        /// Every assignment plays the effect, even when the value is unchanged.
        /// </summary>
        public int Cash { set { cash = value; SlotAttributes.SlotEffectManager[2].Play(); } }

        public SlotGameMode Mode { set { mode = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// smallText is only reassigned when the new value qualifies; otherwise the previous text
        /// stays. In Game mode that is a cash of 10 or more, in SGStyle any positive cash.
        /// </summary>
        public void Update()
        {
            switch (mode)
            {
                case SlotGameMode.Game:
                    if (cash >= 10)
                        smallText = "10";
                    break;
                case SlotGameMode.SGStyle:
                    if (cash > 0)
                        smallText = cash.ToString() + "SG";
                   break;
            }
        }
        public void Draw(SpriteBatch spriteBatch, SpriteFont smallTextFont, SpriteFont bigTextFont, SpriteFont textFont, string text)
        {
            switch (mode)
            {
                case SlotGameMode.Game:
                    spriteBatch.Draw(boxTexture, position, Color.White);

                    // messure is the size of smallText; the figures below are placed left of it so
                    // they end where "10" starts.
                    Vector2 messure = smallTextFont.MeasureString(smallText);
                    // Cash below 10 draws no figures, only the box and the caption.
                    if (cash == 10)
                        spriteBatch.DrawString(smallTextFont, smallText, new Vector2(position.X + boxTexture.Width - messure.X, position.Y + boxTexture.Height - messure.Y), smallTextColor);

                    if (cash > 10)
                    {
                        // Example: cash 57 gives valueOfCash 47, drawn as "47 +" just left of
                        // "10".
                        int valueOfCash = cash - 10;
                        Vector2 messure2 = smallTextFont.MeasureString(valueOfCash.ToString() + " +");

                        if (valueOfCash < 100)
                        {
                            spriteBatch.DrawString(smallTextFont, valueOfCash.ToString() + " +", new Vector2(position.X + boxTexture.Width - messure.X - messure2.X, position.Y + boxTexture.Height - messure2.Y), bigTextColor);
                            spriteBatch.DrawString(smallTextFont, smallText, new Vector2(position.X + boxTexture.Width - messure.X, position.Y + boxTexture.Height - messure.Y), smallTextColor);
                        }
                        else
                        {
                            // Example: cash 345 gives valueOfCash 335, so big is 3 and the
                            // remainder 35, drawn right to left as "10", "35 +" and a big "3"; the
                            // big digit is lowered 7 pixels from its bottom-aligned spot.
                            int big = valueOfCash / 100;
                            valueOfCash = valueOfCash - (big * 100);

                            Vector2 size = bigTextFont.MeasureString(big.ToString());
                            messure2 = smallTextFont.MeasureString(valueOfCash.ToString() + " +");

                            spriteBatch.DrawString(bigTextFont, big.ToString(), new Vector2(position.X + boxTexture.Width - messure.X - size.X - messure2.X, position.Y + boxTexture.Height - size.Y + 7), bigTextColor);
                            spriteBatch.DrawString(smallTextFont, valueOfCash.ToString() + " +", new Vector2(position.X + boxTexture.Width - messure2.X - messure.X, position.Y + boxTexture.Height - messure2.Y), bigTextColor);
                            spriteBatch.DrawString(smallTextFont, smallText, new Vector2(position.X + boxTexture.Width - messure.X, position.Y + boxTexture.Height - messure.Y), smallTextColor);
                        }
                    }

                    // The caption passed in as text sits directly above the box's top-left corner
                    // in every Game-mode frame, whatever the cash.
                    Vector2 size1 = textFont.MeasureString(text);
                    spriteBatch.DrawString(textFont, text, new Vector2(position.X, position.Y - size1.Y), Color.White);
                    break;
                case SlotGameMode.SGStyle:
                    spriteBatch.Draw(boxTexture, position, Color.White);

                    Vector2 size2 = smallTextFont.MeasureString(smallText);
                    // Red and bottom-right aligned; cash of 0 or less leaves the previous text in
                    // place.
                    spriteBatch.DrawString(smallTextFont, smallText, new Vector2(position.X + boxTexture.Width - size2.X, position.Y + boxTexture.Height - size2.Y), Color.Red);
                    break;
            }
        }
        #endregion
    }
}
