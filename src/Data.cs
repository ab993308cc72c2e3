using System;
using System.Collections.Generic;

namespace GameFramework
{
    /// <summary>
    /// Clase que define un contenedor genérico para un diccionario
    /// </summary>
    public class Data<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Data() : base() { }
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="capacity">Cantidad de items iniciales</param>
        public Data(int capacity) : base(capacity) { }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(TValue item, TAction action)
        {
            // The returned Action delegate is discarded and never invoked.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(TKey key, TAction action)
        {
            // Throws KeyNotFoundException when the key is absent.
            action.Invoke(this[key]);
        }
        /// <summary>
        /// The delegate returns an Action, which DoAction ignores.
        /// </summary>
        public delegate Action TAction(TValue item);
    }
}
