/*
 * Draws a full-screen background and a progress bar whose fill widens with a percentage. The bar
 * background takes its texture's full size at construction, while the fill rectangle starts at
 * width 0 and is resized only when PercentValue is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework
{
    public class LoadingWindow
    {
        Texture2D background, loadBarBackground, loadBarTexture;
        Rectangle loadBarBackgroundPosition, loadBarTexturePosition;
        int percentValue;

        public LoadingWindow(Texture2D background, Texture2D loadBarBackground,
                             Texture2D loadBarTexture, Vector2 loadBarBackgroundPosition,
                             Vector2 loadBarTexturePosition)
        {
            this.background = background;
            this.loadBarBackground = loadBarBackground;
            this.loadBarTexture = loadBarTexture;
            // Reading Width and Height here requires both bar textures to be non-null.
            this.loadBarTexturePosition = new Rectangle((int)loadBarTexturePosition.X, (int)loadBarTexturePosition.Y, 
                                                        0, loadBarTexture.Height);
            this.loadBarBackgroundPosition = new Rectangle((int)loadBarBackgroundPosition.X, (int)loadBarBackgroundPosition.Y,
                                                           loadBarBackground.Width, loadBarBackground.Height);
        }

        public int Value 
        {
            // Reads and writes the bar background rectangle's width, not the fill's.
            get { return loadBarBackgroundPosition.Width; }
            set { loadBarBackgroundPosition.Width = value; }
        }

        public int PercentValue
        {
            get { return percentValue; }
            // The helper stores the clamped percentage; a 300-pixel fill texture at 45 gets
            // 300*45/100 = 135 pixels, and 150 is clamped to 100, giving 300.
            set { loadBarTexturePosition.Width = SetPercentValue(value); }
        }

        /// <summary>
        /// Fill width at 100 percent.
        /// </summary>
        public int MaxValue { get { return loadBarTexture.Width; } }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(background, Vector2.Zero, Color.White);
            spriteBatch.Draw(loadBarBackground, loadBarBackgroundPosition, Color.White);
            // Drawn last so it appears over the bar background; the whole texture is squeezed into
            // the rectangle rather than cropped.
            spriteBatch.Draw(loadBarTexture, loadBarTexturePosition, Color.White);
        }

        private int SetPercentValue(int value)
        {
            value = MathHelper.Clamp(value, 0, 100);
            this.percentValue = value;
            return (loadBarTexture.Width * value / 100);
        }
    }
}
