using System.Collections.Generic;
using GameFramework.Interface;

namespace GameFramework.Interface
{
    /// <summary>
    /// Cantidad de casillas de un inventario
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    public class SlotCollection<TKey> : Dictionary<TKey, Slot>
    {
        /// <summary>
        /// Keys map to Slot values; adding a duplicate key through Add throws.
        /// </summary>
        public SlotCollection() : base() { }
        public SlotCollection(int capacity) : base(capacity) { }
    }

    /// <summary>
    /// Clase que define una colección de casillas de un inventario
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TItem"></typeparam>
    public class SlotCollection<TKey, TItem> : Dictionary<TKey, Slot<TItem>>
    {
        /// <summary>
        /// Same as the single-parameter version, but each slot is typed by the item it holds.
        /// </summary>
        public SlotCollection() : base() { }
        public SlotCollection(int capacity) : base(capacity) { }
    }
}
