using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace GameFramework.GUI
{
    /// <summary>
    /// Clase que dibuja un botón que cambia de textura mientras el mouse está encima
    /// </summary>
    public class ButtonOver
    {
        Texture2D texture, overTexture;
        Rectangle position;
        MouseState ms = Mouse.GetState();
        MouseState oldMS = Mouse.GetState();
        String text;
        bool over;

        /// <summary>
        /// The hit area takes its size from the normal texture.
        /// </summary>
        public ButtonOver(Texture2D texture, Texture2D overTexture, Vector2 position, String text)
        {
            this.over = false;
            this.texture = texture;
            this.overTexture = overTexture;
            this.text = text;
            this.position = new Rectangle((int)position.X, (int)position.Y, texture.Width, texture.Height);
        }

        /// <summary>
        /// Gets the normal texture
        /// </summary>
        public Texture2D ButtonTexture
        {
            get { return texture; }
        }

        /// <summary>
        /// Metodo que mueve el botón, conservando su tamaño
        /// </summary>
        /// <param name="position">Nueva posición del botón</param>
        public void SetPosition(Vector2 position)
        {
            this.position.X = (int)position.X;
            this.position.Y = (int)position.Y;
        }

        public void Update()
        {
            ms = Mouse.GetState();
            // The bounds are strict, as in Button.
            over = ms.X > position.X && ms.Y > position.Y && ms.X < position.Width + position.X && ms.Y < position.Height + position.Y;
            // A click fires on release over the button, as in Button.
            if (over && ms.LeftButton == ButtonState.Released && oldMS.LeftButton == ButtonState.Pressed)
            {
                if (Click != null) Click(this, new EventArgs());
            }
            oldMS = ms;
        }

        /// <summary>
        /// Metodo que dibuja el botón en pantalla
        /// </summary>
        /// <param name="spriteBatch">Manejador del SpriteBatch actual</param>
        /// <param name="spriteFont">Fuente del texto del botón</param>
        /// <param name="textColor">Color del texto</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont spriteFont, Color textColor)
        {
            if (over)
                spriteBatch.Draw(overTexture, new Vector2(position.X, position.Y), Color.White);
            else
                spriteBatch.Draw(texture, new Vector2(position.X, position.Y), Color.White);
            Vector2 textSize = spriteFont.MeasureString(text);
            Vector2 textCenter = new Vector2(position.X + (position.Width / 2) - (textSize.X / 2), position.Y + (position.Height / 2) - (textSize.Y / 2));
            spriteBatch.DrawString(spriteFont, text, textCenter, textColor);
        }

        /// <summary>
        /// Evento que se activa al presionar el botón
        /// </summary>
        public event EventHandler Click;
    }
}
