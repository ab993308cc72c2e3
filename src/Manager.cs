using System;
using System.Collections.Generic;

namespace GameFramework
{
    /// <summary>
    /// Clase que define un manager genérico para un diccionario
    /// </summary>
    /// <typeparam name="T">Tipo de contenedor del Manager</typeparam>
    public class Manager<T> : Dictionary<String, T>
    {
        /// <summary>
        /// Constructor del manager
        /// </summary>
        public Manager() : base() { }
        /// <summary>
        /// Constructor del manager
        /// </summary>
        /// <param name="capacity">Cantidad de items iniciales</param>
        public Manager(int capacity) : base(capacity) { }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(T item, TAction action)
        {
            // The returned Action delegate is discarded and never invoked.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(String key, TAction action)
        {
            // Throws KeyNotFoundException when no item is stored under the key.
            action.Invoke(this[key]);
        }
        /// <summary>
        /// The delegate returns an Action, which DoAction ignores.
        /// </summary>
        public delegate Action TAction(T item);
    }
}
