using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Linq;

namespace GameFramework.GUI
{
    /// <summary>
    /// Clase que dibuja un botón en la pantalla
    /// </summary>
    public class Button
    {
        Texture2D inactiveTexture, activeTexture;
        Rectangle position;
        /// <summary>
        /// Both states start from the mouse at construction, so a button held at that moment does
        /// not count as a click.
        /// </summary>
        MouseState ms = Mouse.GetState();
        MouseState oldMS = Mouse.GetState();
        String text;
        bool active;
        bool enable;
        bool click;

        /// <summary>
        /// The hit area takes its size from the inactive texture; the active texture is assumed to
        /// match it.
        /// </summary>
        public Button(Texture2D inactive,Texture2D active, Vector2 position, String text)
        {
            this.enable = true;
            this.active = false;
            this.click = false;
            this.inactiveTexture = inactive;
            this.activeTexture = active;
            this.text = text;
            // With a null inactive texture the rectangle stays empty, so the button can never be
            // hovered.
            if (inactive != null)
                this.position = new Rectangle((int)position.X, (int)position.Y, inactive.Width, inactive.Height);
        }

        /// <summary>
        /// Gets the X value from Position
        /// </summary>
        private int X
        {
            get { return position.X; }
        }

        /// <summary>
        /// Gets the Y value from Position
        /// </summary>
        private int Y
        {
            get { return position.Y; }
        }

        /// <summary>
        /// Gets the Width value from Position
        /// </summary>
        private int Width
        {
            get { return position.Width; }
        }

        /// <summary>
        /// Gets the Height value from Position
        /// </summary>
        private int Height
        {
            get { return position.Height; }
        }

        /// <summary>
        /// Gets the Position
        /// </summary>
        private Vector2 Position
        {
            get { return new Vector2(X, Y); }
        }



        /// <summary>
        /// Gets the text content
        /// </summary>
        private String Text
        {
            get { return text; }
        }

        private Texture2D ActiveTexture
        {
            get { return activeTexture; }
        }
        private Texture2D InactiveTexture
        {
            get { return inactiveTexture; }
        }

        private bool Active
        {
            get { return active; }
        }
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public void Update()
        {
            // A disabled button does not update oldMS, so a press made while disabled can count as
            // a click once it is enabled again.
            if (Enable)
            {
                ms = Mouse.GetState();
                CheckPosition(ms);
                if (Active)
                {
                    // A click fires on release, and only if the mouse is over the button at that
                    // moment. A press started elsewhere and released here still counts.
                    if (ms.LeftButton == ButtonState.Released && oldMS.LeftButton == ButtonState.Pressed)
                    {
                        if (Click != null) Click(this, new EventArgs());
                    }
                    if (ms.LeftButton == ButtonState.Pressed)
                        click = true;
                    else
                        click = false;
                }
                else
                    click = false;
                // Saved every frame, even when not hovered, so the next frame's release check
                // compares with this frame.
                oldMS = ms;
            }
        }

        /// <summary>
        /// Metodo que dibuja el botón en pantalla
        /// </summary>
        /// <param name="spriteBatch">Manejador del SpriteBatch actual</param>
        /// <param name="spriteFont">Fuente del texto del botón</param>
        /// <param name="textColor">Color del texto</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont spriteFont, Color textColor)
        {
            if (Enable)
            {
                if (click)
                {
                    spriteBatch.Draw(ActiveTexture, Position, Color.White);
                }
                else
                {
                    spriteBatch.Draw(InactiveTexture, Position, Color.White);
                }
                Vector2 textSize = spriteFont.MeasureString(text);
                // Width / 2 is integer division before the float math, so odd widths lose half a
                // pixel.
                Vector2 textCenter = new Vector2(X + (Width / 2) - (textSize.X / 2), Y + (Height / 2) - (textSize.Y / 2));
                spriteBatch.DrawString(spriteFont, Text, textCenter, textColor);
            }
        }
        /// <summary>
        /// Cambia las texturas del botón
        /// </summary>
        /// <param name="active">Textura activa del botón</param>
        /// <param name="inactive">Textura inactiva del botón</param>
        public void ChangeTextures(Texture2D active, Texture2D inactive)
        {
            activeTexture = active;
            inactiveTexture = inactive;
        }

        private void CheckPosition(MouseState ms)
        {
            // The bounds are strict, so the border pixels of the button do not count as hover.
            if (ms.X > X && ms.Y > Y && ms.X < Width + X && ms.Y < Height + Y)
                active = true;
            else
                active = false;
        }

        /// <summary>
        /// Evento que se activa al presionar el botón
        /// </summary>
        public event EventHandler Click;
    }
}
