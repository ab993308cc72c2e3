using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameFramework;
using GameFramework.GUI;

namespace GameFramework.Slot
{
    public class SlotCredits
    {
        #region Fields
        string text;
        string bottomText;

        Vector2 textPosition;
        Vector2 copyrightPosition;

        ButtonOver buttonBack;
        #endregion

        #region Constructors
        public SlotCredits(ButtonOver button)
        {
            text = "";
            bottomText = "";
            textPosition = new Vector2();
            copyrightPosition = new Vector2();
            buttonBack = button;
        }
        #endregion

        #region Properties
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string Copyright
        {
            get { return bottomText; }
            set { bottomText = value; }
        }

        public Vector2 TextPosition
        {
            get { return textPosition; }
            set { textPosition = value; }
        }
        public Vector2 CopyrightTextPosition
        {
            get { return copyrightPosition; }
            set { copyrightPosition = value; }
        }

        public ButtonOver BackButton
        {
            get { return buttonBack; }
            set { buttonBack = value; }
        }
        #endregion

        public void Update()
        {
            buttonBack.Update();
        }
        /// <summary>
        /// The title is measured and drawn with the big font, centred on the resolution width.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font, SpriteFont big)
        {
            Vector2 messureText = big.MeasureString("Credits");
            // X is half the resolution width minus half the measured title width, which centres
            // the title; y is fixed at 20.
            spriteBatch.DrawString(big, "Credits", new Vector2(SlotAttributes.Resolution.Width / 2 - messureText.X / 2, 20), Color.White);
            spriteBatch.DrawString(font, text, textPosition, Color.White);

            spriteBatch.DrawString(font, bottomText, copyrightPosition, Color.White);

            // The button is drawn last, so it lies over any text at the same spot.
            buttonBack.Draw(spriteBatch, font, Color.White);
        }
    }
}
