/*
 * Window showing one icon from a set, centred in windowTexture, with an SG count box attached at
 * its lower right edge. Update enables the window and, while SlotAttributes.SGMode is Rotate,
 * steps the icon every 100 ms through indexes 0, 1 and 2. Draw paints the enabled window with the
 * text from SetText, and separately draws the box with SlotAttributes.SG whenever that is
 * positive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameFramework;

namespace GameFramework.Slot
{
    public class SlotSGWindow
    {
        #region Fields
        Texture2D windowTexture;
        Texture2D sgBoxTexture;
        Texture2D[] icons;
        Vector2 position;

        GameTime time;

        int index;
        bool enable;

        string text;
        #endregion

        #region Constructors
        public SlotSGWindow(Texture2D texture, Texture2D sgBox, Vector2 position, params Texture2D[] icons)
        {
            windowTexture = texture;
            this.position = position;
            sgBoxTexture = sgBox;

            index = 0;

            enable = false;

            time = new GameTime();

            // The array itself is copied; the textures in it are shared with the caller.
            this.icons = new Texture2D[icons.Length];
            for (int i = 0; i < icons.Length; i++)
            {
                this.icons[i] = icons[i];
            }
        }
        #endregion

        #region Properties
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        public int Index
        {
            get { return index; }
        }
        #endregion

        #region Methods
        public void Update()
        {
            if (!enable)
                enable = true;

            if (SlotAttributes.SGMode == SGMode.Rotate)
            {
                // Ticks count from the last step, so each change waits over 100 ms; the timer
                // keeps running while the mode is not Rotate, so the first step after switching
                // can come at once.
                if (time.GetTicks() > 100)
                {
                    index = GetIndex(index);

                    time.Reset();
                }
            }
        }

        /// <summary>
        /// Cycles 0, 1, 2, 0; any other value, negative ones included, restarts at 0. Only indexes
        /// 0 to 2 are reached, so at least three icons are needed once rotating.
        /// </summary>
        int GetIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 0;
                default:
                    return 0;
            }
        }

        public void SetText(string text)
        {
            this.text = text;
        }
        public void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            if (Enable)
            {
                spriteBatch.Draw(windowTexture, position, Color.White);
                // The box sits just right of the window, its bottom 4 pixels above the window's
                // bottom.
                spriteBatch.Draw(sgBoxTexture, new Vector2(position.X + windowTexture.Width, position.Y + windowTexture.Height - sgBoxTexture.Height - 4), Color.White);

                Vector2 messureText = font.MeasureString(text);
                // The text starts at the box's left edge with its bottom on the window's bottom.
                Vector2 textPosition = new Vector2(position.X + windowTexture.Width, position.Y + windowTexture.Height - messureText.Y);
                spriteBatch.DrawString(font, text, textPosition, Color.Red);

                spriteBatch.Draw(icons[index], new Vector2(position.X + windowTexture.Width / 2 - icons[index].Width / 2,
                    position.Y + windowTexture.Height / 2 - icons[index].Height / 2), Color.White);
            }

            // Drawn whether or not the window is enabled, and after the SetText text, so it covers
            // that text at the same spot.
            if (SlotAttributes.SG > 0)
            {
                spriteBatch.Draw(sgBoxTexture, new Vector2(position.X + windowTexture.Width, position.Y + windowTexture.Height - sgBoxTexture.Height - 4), Color.White);

                Vector2 messureText = font.MeasureString(SlotAttributes.SG.ToString());
                Vector2 textPosition = new Vector2(position.X + windowTexture.Width, position.Y + windowTexture.Height - messureText.Y);
                spriteBatch.DrawString(font, SlotAttributes.SG.ToString(), textPosition, Color.Red);
            }
        }
        #endregion
    }
}
