using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.GameComponents
{
    /// <summary>
    /// Clase que dibuja un cursor del mouse en la pantalla
    /// </summary>
    public class Cursor
    {
        /// <summary>
        /// Drawn at the mouse position with no offset, so the texture's top-left corner marks the
        /// hotspot.
        /// </summary>
        Texture2D cursor;
        Vector2 position;
        /// <summary>
        /// The constructor sets this to true, and nothing shown here ever changes it.
        /// </summary>
        bool enable;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Cursor(Texture2D cursor)
        {
            this.cursor = cursor;
            position = new Vector2();
            enable = true;
        }

        /// <summary>
        /// Metodo que actualiza los datos
        /// </summary>
        public void Update()
        {
            if (enable)
            {
                // The mouse is read twice, so X and Y can come from two different reads.
                position.X = Mouse.GetState().X;
                position.Y = Mouse.GetState().Y;
            }
        }
        /// <summary>
        /// Metodo que dibuja el cursor
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (enable)
                spriteBatch.Draw(cursor, position, Color.White);
        }
    }
}
