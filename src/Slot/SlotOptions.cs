/*
 * Options screen with two volume rows, each a value between left and right arrow buttons, plus a
 * read-only listing of the spin, bet and back keys. The class holds the values and draws them; the
 * arrows and back button are updated here, but changing a volume or key on a click is left to
 * whoever reads the buttons and sets the properties. Layout uses fixed coordinates, with labels at
 * x 20 and values near x 440 in rows 100 pixels apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameFramework;
using GameFramework.GUI;

namespace GameFramework.Slot
{
    public class SlotOptions
    {
        #region Fields
        private ButtonOver backButton;
        private Button[] arrowLeft;
        private Button[] arrowRight;

        private int musicVolume;
        private int soundVolume;

        private Keys spin, bet;

        private bool invert;
        #endregion

        /// <summary>
        /// buttons must hold at least four entries, in the order music left, music right, sound
        /// left, sound right; any beyond four are ignored.
        /// </summary>
        public SlotOptions(ButtonOver button, params Button[] buttons)
        {
            backButton = button;
            arrowLeft = new Button[2];
            arrowRight = new Button[2];
            arrowLeft[0] = buttons[0];
            arrowRight[0] = buttons[1];
            arrowLeft[1] = buttons[2];
            arrowRight[1] = buttons[3];

            musicVolume = 0;
            soundVolume = 0;

            // Default keys: Space spins and LeftShift bets; both volumes start at 0.
            spin = Keys.Space;
            bet = Keys.LeftShift;

            invert = false;
        }

        #region Properties
        /// <summary>
        /// A replacement array needs at least two buttons, since Update and Draw index 0 and 1.
        /// </summary>
        public Button[] ArrowLeft
        {
            get { return arrowLeft; }
            set { arrowLeft = value; }
        }
        public Button[] ArrowRight
        {
            get { return arrowRight; }
            set { arrowRight = value; }
        }
        public ButtonOver BackButton
        {
            get { return backButton; }
            set { backButton = value; }
        }

        /// <summary>
        /// No range is enforced; any int is stored and drawn as it is.
        /// </summary>
        public int MusicVolume
        {
            get { return musicVolume; }
            set { musicVolume = value; }
        }
        public int SoundVolume
        {
            get { return soundVolume; }
            set { soundVolume = value; }
        }

        public Keys Spin
        {
            get { return spin; }
            set { spin = value; }
        }
        public Keys Bet
        {
            get { return bet; }
            set { bet = value; }
        }

        public bool Invert
        {
            get { return invert; }
            set { invert = value; }
        }
        #endregion

        #region Methods
        public void Update()
        {
            arrowLeft[0].Update();
            arrowLeft[1].Update();

            arrowRight[0].Update();
            arrowRight[1].Update();

            backButton.Update();
        }
        public void Draw(SpriteBatch spriteBatch, SpriteFont small, SpriteFont big)
        {
            backButton.Draw(spriteBatch, small, Color.White);

            Vector2 messureText = big.MeasureString("Options");
            spriteBatch.DrawString(big, "Options", new Vector2(SlotAttributes.Resolution.Width / 2 - messureText.X / 2, 20), Color.White);

            spriteBatch.DrawString(small, "Music Volume: ", new Vector2(20, 100), Color.White);
            // The arrows draw at their own stored positions, not at coordinates from this layout.
            arrowLeft[0].Draw(spriteBatch, small, Color.White);
            spriteBatch.DrawString(small, musicVolume.ToString(), new Vector2(442, 100), Color.White);
            arrowRight[0].Draw(spriteBatch, small, Color.White);

            spriteBatch.DrawString(small, "Sound Volume: ", new Vector2(20, 200), Color.White);
            arrowLeft[1].Draw(spriteBatch, small, Color.White);
            spriteBatch.DrawString(small, soundVolume.ToString(), new Vector2(442, 200), Color.White);
            arrowRight[1].Draw(spriteBatch, small, Color.White);

            messureText = big.MeasureString("Input");
            spriteBatch.DrawString(big, "Input", new Vector2(SlotAttributes.Resolution.Width / 2 - messureText.X / 2, 300), Color.White);
            spriteBatch.DrawString(small, "Spin Key: ", new Vector2(20, 400), Color.White);
            spriteBatch.DrawString(small, "Bet Key: ", new Vector2(20, 500), Color.White);

            spriteBatch.DrawString(small, spin.ToString(), new Vector2(432, 400), Color.White);
            spriteBatch.DrawString(small, bet.ToString(), new Vector2(432, 500), Color.White);

            spriteBatch.DrawString(small, "Back to Menu: ", new Vector2(20, 600), Color.White);
            // Escape is drawn as a fixed label; it is not one of the stored keys.
            spriteBatch.DrawString(small, Keys.Escape.ToString(), new Vector2(432, 600), Color.White);
        }
        #endregion
    }
}
