using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework
{
    /// <summary>
    /// Clase que define un manager con las texturas del juego
    /// </summary>
    public class TextureManager : Dictionary<String, Texture2D>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public TextureManager() : base() { }
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="capacity"></param>
        public TextureManager(int capacity) : base(capacity) { }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(Texture2D item, TextureAction action)
        {
            // The action is invoked with whatever item is passed; the returned Action delegate is
            // discarded and never run.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(String key, TextureAction action)
        {
            // The indexer throws KeyNotFoundException when the key is absent, before the action is
            // invoked.
            action.Invoke(this[key]);
        }
        /// <summary>
        /// The delegate returns an Action, but neither DoAction overload invokes or keeps that
        /// result.
        /// </summary>
        public delegate Action TextureAction(Texture2D item);
    }
}
