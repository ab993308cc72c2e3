/*
 * Two-panel risk display: riskTexture and riskTextureActive are drawn side by side, each panel
 * with a centred caption, and the panel using the active texture shows the state. Update enables
 * the window and alternates the highlight on a 200 ms GameTime cycle, and Draw paints that blink
 * frame plus an overlay chosen by SlotAttributes.RiskMode. Both panels are laid out with
 * riskTexture's size, so the two textures are expected to match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Slot
{
    public class SlotRiskWindow
    {
        #region Fields
        Texture2D riskTexture;
        Texture2D riskTextureActive;
        string text1, text2;
        Vector2 position;

        GameTime time;

        bool enable;

        /// <summary>
        /// 0 until the first Update; 1 highlights the left panel, 2 the right one.
        /// </summary>
        int index;
        #endregion

        #region Constructors
        public SlotRiskWindow (Texture2D texture, Texture2D active, Vector2 position)
	    {
            riskTexture = texture;
            this.position = position;

            enable = false;
            index = 0;

            time = new GameTime();

            riskTextureActive = active;

            text1 = "";
            text2 = "";
	    }
        #endregion

        #region Propeterties
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        #endregion

        #region Methods
        public void SetText(string text1, string text2)
        {
            this.text1 = text1;
            this.text2 = text2;
        }

        public void Update()
        {
            // Calling Update is what turns the window on; Enable = false is undone on the next
            // call.
            if (!enable)
                enable = true;

            // Cycle: 0 to 100 ms gives index 2, 100 to 200 ms index 1, and the timer restarts once
            // past 200 ms. Example: at 150 ms index is 1; at 210 ms index is 1 and the timer
            // resets, so the next call sets 2.
            if (time.GetTicks() > 100)
            {
                index = 1;
                if (time.GetTicks() > 200)
                    time.Reset();
            }
            else
                index = 2;
        }
        public void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            if (Enable)
            { 
                // With index 0 neither branch runs, so only the captions are drawn.
                if (index == 1)
                {
                    spriteBatch.Draw(riskTextureActive, position, Color.White);
                    spriteBatch.Draw(riskTexture, new Vector2(position.X + riskTexture.Width, position.Y), Color.White);
                }
                if (index == 2)
                {
                    spriteBatch.Draw(riskTexture, position, Color.White);
                    spriteBatch.Draw(riskTextureActive, new Vector2(position.X + riskTexture.Width, position.Y), Color.White);
                }

                Vector2 size = font.MeasureString(text1);
                spriteBatch.DrawString(font, text1, new Vector2(position.X + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height/2 - size.Y / 2), Color.White);
                size = font.MeasureString(text2);
                // text2 is centred in the right panel, one riskTexture width to the right of
                // position.
                spriteBatch.DrawString(font, text2, new Vector2(position.X + riskTexture.Width + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height / 2 - size.Y / 2), Color.White);
            }

            // The Win overlay ignores Enable: it draws even while the window is off, with the
            // right panel active and tinted LightBlue.
            if (SlotAttributes.RiskMode == RiskMode.Win)
            {
                spriteBatch.Draw(riskTexture, position, Color.White);
                spriteBatch.Draw(riskTextureActive, new Vector2(position.X + riskTexture.Width, position.Y), Color.LightBlue);

                Vector2 size = font.MeasureString(text1);
                spriteBatch.DrawString(font, text1, new Vector2(position.X + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height/2 - size.Y / 2), Color.White);
                size = font.MeasureString(text2);
                spriteBatch.DrawString(font, text2, new Vector2(position.X + riskTexture.Width + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height / 2 - size.Y / 2), Color.White);
            }

            // Lose only draws while enabled and highlights the left panel instead; both overlays
            // paint over the blink frame drawn above.
            if (SlotAttributes.RiskMode == RiskMode.Lose && Enable)
            {
                spriteBatch.Draw(riskTextureActive, position, Color.LightBlue);
                spriteBatch.Draw(riskTexture, new Vector2(position.X + riskTexture.Width, position.Y), Color.White);

                Vector2 size = font.MeasureString(text1);
                spriteBatch.DrawString(font, text1, new Vector2(position.X + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height/2 - size.Y / 2), Color.White);
                size = font.MeasureString(text2);
                spriteBatch.DrawString(font, text2, new Vector2(position.X + riskTexture.Width + riskTexture.Width / 2 - size.X / 2, position.Y + riskTexture.Height / 2 - size.Y / 2), Color.White);
            }
        }
        #endregion
    }
}
