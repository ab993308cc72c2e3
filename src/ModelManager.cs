using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework
{
    /// <summary>
    /// Clase que define un manager con los modelos del juego
    /// </summary>
    public class ModelManager : Dictionary<String, Model>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public ModelManager() : base() { }
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="capacity"></param>
        public ModelManager(int capacity) : base(capacity) { }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(Model item, ModelAction action)
        {
            // The returned Action delegate is discarded and never invoked.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(String key, ModelAction action)
        {
            // Throws KeyNotFoundException when no model is stored under the key.
            action.Invoke(this[key]);
        }
        /// <summary>
        /// The delegate returns an Action, which DoAction ignores.
        /// </summary>
        public delegate Action ModelAction(Model item);
    }
}
