using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Structures
{
    /// <summary>
    /// Estructura con los datos de una textura y el lugar en donde se dibujará
    /// </summary>
    public struct TexturesPosition
    {
        /// <summary>
        /// Contenido de la textura
        /// </summary>
        public Texture2D Texture;
        /// <summary>
        /// Posición en donde se dibujará la textura
        /// </summary>
        public Vector2 Position;
        /// <summary>
        /// Constructor de la estructura con los parametros de posición y textura
        /// </summary>
        /// <param name="position">Posición en donde se dibujará la textura</param>
        /// <param name="texture">Contenido de la textura</param>
        public TexturesPosition(Vector2 position, Texture2D texture)
        {
            // Plain data carrier; the texture is stored as given and may be null.
            Position = position;
            Texture = texture;
        }
    }
}
