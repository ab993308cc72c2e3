using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework
{
    /// <summary>
    /// Clase que define un manager con las fuentes del juego
    /// </summary>
    public class FontManager : Dictionary<String, SpriteFont>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public FontManager() : base() { }
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="capacity"></param>
        public FontManager(int capacity) : base(capacity) { }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(SpriteFont item, FontAction action)
        {
            // The returned Action delegate is discarded and never invoked.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(String key, FontAction action)
        {
            // Throws KeyNotFoundException when no font is stored under the key.
            action.Invoke(this[key]);
        }
        /// <summary>
        /// The delegate returns an Action, but DoAction ignores that result.
        /// </summary>
        public delegate Action FontAction(SpriteFont item);
    }
}
