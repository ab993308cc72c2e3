/*
 * Models slot-machine reels: each SlotItem is an icon with a screen position, and SlotColumn keeps
 * its items in a SlotItemFront ring that it scrolls down while a spin is running. The spin then
 * stops once the distance moved reaches a set number of item heights. Items that fall below the
 * display are lifted back above a neighbour, so the reel appears endless. Timing, sizes and
 * payouts come from the static SlotAttributes. SlotEventArgs carries a result's item type and
 * line, and turns them into a payout using the last bet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
namespace GameFramework.Slot
{
    public class SlotItem
    {
        private Texture2D iconTexture;
        private Vector2 position;
        private ItemType itemtype;
        private Color color;
        public SlotItem(Texture2D texture, Vector2 position, ItemType type)
        {
            iconTexture = texture;
            this.position = position;
            this.itemtype = type;
            color = Color.White;
        }
        public SlotItem(Texture2D texture, ItemType type)
        {
            iconTexture = texture;
            this.itemtype = type;
            color = Color.White;
            // The item starts at the origin until the column sets X or a caller sets Y.
            position = new Vector2();
        }
        private Texture2D Icon { get { return iconTexture; } }
        private int Width { get { return iconTexture.Width; } }
        private int Height { get { return iconTexture.Height; } }
        public ItemType ItemType { get { return itemtype; } }
        public Vector2 Position { get { return position; } set { position = value; } }
        public float X { get { return position.X; } set { position.X = value; } }
        public float Y { get { return position.Y; } set { position.Y = value; } }
        public void Update()
        {
            if (Y >= SlotAttributes.Display.Height + SlotAttributes.Display.Y)
            {
                // The item is sent one item height above the topmost item of Column1's ring,
                // whichever column holds it.
                position.Y = SlotAttributes.Column1.Items.GetLastPosition();
            }
        }
        public void UpdatePosition(int value)
        {
            position.Y += value;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draws the icon at its current position, untinted.
            spriteBatch.Draw(Icon, this.Position, Color.White);
        }
        public override string ToString()
        {
            return position.ToString();
        }
        public Vector2 GetPosition()
        {
            return position;
        }
    }
    public class SlotEventArgs : EventArgs
    {
        private ItemType type;
        private int line;
        public SlotEventArgs(ItemType type, int line)
        {
            this.type = type;
            this.line = line;
        }
        public ItemType Type { get { return type; } }
        public int Line { get { return line; } }
        public SlotCash GetCash()
        {
            SlotCash cash = new SlotCash();
            // SlotAttributes fills the fresh cash through ref, using this type and the bet stored
            // in LastBet.
            SlotAttributes.GetCash(Type, SlotAttributes.LastBet, ref cash);
            return cash;
        }
    }
    public class SlotColumn
    {
        private SlotItemFront items;
        private ColumnType columnType;
        private int position;
        private bool rotate;
        /// <summary>
        /// Distance scrolled in the current spin, reset to zero when the spin ends.
        /// </summary>
        private int pixels;
        /// <summary>
        /// The number of item heights one spin travels, set by InitializePistion.
        /// </summary>
        private int columnRotate;
        public SlotColumn(int count, ColumnType type)
        {
            items = new SlotItemFront(count);
            columnType = type;
            rotate = false;
        }
        public SlotItem this[int index] { get { return items[index]; } }
        public int Position { get { return position; } }
        public int Count { get { return items.Count; } }
        public SlotItemFront Items { get { return items; } }
        public void Update()
        {
            // The column moves before the distance is checked, so a step that doesn't divide the
            // target evenly can overshoot it. For example, with Speed 5 and Rotate 2 the column
            // moves 10 pixels per call; with columnRotate 3 and an item height of 100, it stops
            // after 30 calls, at 300 pixels.
            if (rotate)
            {
                UpdateColumn();
                pixels += SlotAttributes.Speed * SlotAttributes.Rotate;
                if (pixels >= columnRotate * SlotAttributes.SlotItemHeight)
                {
                    StopRotate();
                    pixels = 0;
                    // Only the column whose type equals MachineReels raises CheckColumn when it
                    // stops.
                    if (columnType == SlotAttributes.MachineReels)
                        SlotAttributes.CheckColumn = true;
                }
            }
            // Any item at or below the display's bottom edge is placed one item height above item
            // i+1, and the last item above item 0. This keeps the ring order described on
            // SlotItemFront. The check runs on every call, not only while spinning.
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].GetPosition().Y >= SlotAttributes.Display.Height + SlotAttributes.Display.Y)
                {
                    if (i == items.Count - 1)
                    {
                        items[i].Y = items[0].GetPosition().Y - SlotAttributes.SlotItemHeight;
                    }
                    else
                    {
                        items[i].Y = items[i + 1].GetPosition().Y - SlotAttributes.SlotItemHeight;
                    }
                }
            }


        }
        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Draw(spriteBatch);
            }           
        }
        public void StartRotate()
        {
            rotate = true;
        }
        public void StopRotate()
        {
            rotate = false;
        }
        public void Add(params SlotItem[] item)
        {
            for (int i = 0; i < item.Length; i++)
            {
                items.Add(item[i]);
            }
        }
        /// <summary>
        /// The X of items already added is set here, so add the items first. The rotate argument is
        /// how many item heights a spin moves.
        /// </summary>
        public void InitializePistion(int position, int rotate)
        {
            this.position = position;
            columnRotate = rotate;
            SetXPosition();
        }

        private void UpdateColumn()
        {
            for (int i = 0; i < items.Count; i++)
            {
                // Each item moves down by the same step that Update adds to pixels.
                items[i].UpdatePosition(SlotAttributes.Speed * SlotAttributes.Rotate);                
            }
        }
        private void SetXPosition()
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].X = position;
            }
        }
    }
    /// <summary>
    /// The items of a reel as a ring, each item one item height above the next.
    /// </summary>
    public class SlotItemFront
    {
        private List<SlotItem> data;

        public SlotItemFront(Int32 count) { data = new List<SlotItem>(count); }

        public SlotItem this[Int32 index] { get { return data[index]; } }

        public int Count { get { return this.data.Count; } }

        public void Add(SlotItem item) { this.data.Add(item); }

        /// <summary>
        /// The Y one item height above the topmost item.
        /// </summary>
        public float GetLastPosition()
        {
            // The list must not be empty, because data[0] is read first. For example, with Ys of
            // 50, -50 and 150 and an item height of 100, this returns -150.
            float top = data[0].Y;
            foreach (SlotItem item in data)
                if (item.Y < top)
                    top = item.Y;
            return top - SlotAttributes.SlotItemHeight;
        }

        /// <summary>
        /// Turns the ring so that the item at index comes first, and gives the items the places
        /// the list held in its old order.
        /// </summary>
        public void SortByIndex(Int32 index)
        {
            // For example, A, B and C at Ys 0, 100 and 200 with index 1 become B, C and A at Ys 0,
            // 100 and 200. An index of Count or more wraps by the modulo. A negative index gives a
            // negative remainder, which fails on the lookup. An empty list skips the loop, so no
            // modulo by zero happens.
            List<SlotItem> sorted = new List<SlotItem>(data.Count);
            float[] places = new float[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                // The old Ys are copied before any item is moved, so each place is read before it
                // is overwritten.
                places[i] = data[i].Y;
                sorted.Add(data[(index + i) % data.Count]);
            }
            for (int i = 0; i < sorted.Count; i++)
                sorted[i].Y = places[i];
            data = sorted;
        }
    }
}
