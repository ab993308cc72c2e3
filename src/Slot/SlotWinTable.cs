/*
 * Ordered list of SlotWinTableItem rows that updates and draws each one in list order, the cash
 * figure in white at Position1 and the SG figure in red at Position2. The count passed to the
 * constructor is only the list's initial capacity; the table starts empty. Enable is stored for
 * callers; Update and Draw do not check it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework.Slot
{
    public class SlotWinTable
    {
        #region Fields
        List<SlotWinTableItem> items;
        bool enable;
        #endregion

        #region Constructors
        public SlotWinTable(int count)
        {
            items = new List<SlotWinTableItem>(count);
            enable = true;
        }
        #endregion

        #region Properties
        public SlotWinTableItem this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public int Count
        {
            get { return items.Count; }
        }
        public int Capacity
        {
            get { return items.Capacity; }
        }
        #endregion

        #region Methods
        public void Update()
        {
            foreach (SlotWinTableItem item in items)
                item.Update();
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (SlotWinTableItem item in items)
            {
                item.DrawCash(spriteBatch, item.Position1, Color.White);
                item.DrawSG(spriteBatch, item.Position2, Color.Red);
            }
        }
        #endregion

        #region Help Methods
        public void Add(SlotWinTableItem item)
        {
            items.Add(item);
        }
        /// <summary>
        /// Items are appended in the given order; duplicates are kept.
        /// </summary>
        public void Add(params SlotWinTableItem[] items)
        {
            foreach (SlotWinTableItem item in items)
                this.items.Add(item);
        }
        /// <summary>
        /// Removes only the first equal item; an item not in the list leaves it unchanged.
        /// </summary>
        public void Remove(SlotWinTableItem item)
        {
            items.Remove(item);
        }
        /// <summary>
        /// An index outside 0 to Count - 1 throws.
        /// </summary>
        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }
        #endregion
    }
}
