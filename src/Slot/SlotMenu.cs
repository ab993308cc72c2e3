/*
 * Main menu: a full-screen background with a column of buttons stacked vertically and centred on
 * SlotAttributes.Resolution. The constructor copies the buttons into its own list and lays them
 * out once through Initialize; buttons later swapped in through the indexer or Buttons are not
 * repositioned. Enable gates Update, Draw and DrawBackground, so a disabled menu neither reacts
 * nor shows.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameFramework.GUI;

namespace GameFramework.Slot
{
    public class SlotMenu
    {
        #region Fields
        Texture2D background;
        List<ButtonOver> buttons;

        bool enable;
        #endregion

        #region Constructors
        public SlotMenu(Texture2D texture, int count, params ButtonOver[] buttons)
        {
            background = texture;
            this.buttons = new List<ButtonOver>();
            foreach (ButtonOver o in buttons)
                this.buttons.Add(o);

            
            // Initialize reads buttons[0], so at least one button is required or this throws.
            Initialize();
            enable = true;
        }
        #endregion

        #region Properties
        public Texture2D Background
        {
            get { return background;}
        }
        public ButtonOver this[int index]
        {
            get { return buttons[index]; }
            set { buttons[index] = value; }
        }
        public List<ButtonOver> Buttons
        {
            get { return buttons; }
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        #endregion

        #region Methods
        public void Update()
        {
            if (!Enable)
                return;

            foreach (ButtonOver button in buttons)
                button.Update();
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont font, Color color)
        {
            if (!Enable)
                return;

            // The background goes first so the buttons are painted over it.
            DrawBackground(spriteBatch);
            foreach (ButtonOver button in buttons)
                button.Draw(spriteBatch, font, color);
        }
        public void DrawBackground(SpriteBatch spriteBatch)
        {
            if (Enable)
                spriteBatch.Draw(background, Vector2.Zero, Color.White);
        }
        #endregion

        #region Help Methods
        private void Initialize()
        {
            int screenWidth = SlotAttributes.Resolution.Width, screenHeight = SlotAttributes.Resolution.Height;
            int space = 8;
            // Total column height: n buttons of the first button's height plus 8 pixels between
            // each pair; centring assumes all buttons share that height.
            int height = buttons.Count * buttons[0].ButtonTexture.Height + (space * (buttons.Count - 1));
            // Example: 3 buttons 50 high on a 600-high screen give height 166 and space 434, so
            // the tops land at 217, 275 and 333.
            space = screenHeight - height;

            for (int i = 0; i < buttons.Count; i++)
                buttons[i].SetPosition(new Vector2((screenWidth/2 - buttons[i].ButtonTexture.Width/2), (space / 2) + i*8 + i*buttons[i].ButtonTexture.Height));
        }
        #endregion
    }
}
