/*
 * A rectangular slot holds an item of type T with a name, ID and count, and turns mouse input into
 * events. Each property setter raises its change event only when the new value differs, and raises
 * it before storing the field, so handlers still read the old value. Update is meant to be called
 * once per frame: it tests the cursor against the rectangle, compares button states with those
 * saved on the previous call, and raises hover, click, hold and release events.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace GameFramework.Interface
{
    public class Slot<T>
    {
        /// <summary>
        /// Taken when the slot is built, so a button already held then and released by the first
        /// Update counts as a click.
        /// </summary>
        private MouseState lastMouseState = Mouse.GetState();
        private Rectangle windowRectangle;
        private SlotType windowType;
        private MouseState currentMouseState;
        private bool enable;
        private string name;
        private int itemID;
        private int itemCount;
        private T item;
        /// <summary>
        /// Empty and Full are plain flags changed only through their properties; changing itemCount
        /// does not update them.
        /// </summary>
        private bool empty;
        private bool full;

        /// <summary>
        /// Base constructor; the other two chain to it, so name, ID, count and item keep their
        /// defaults when omitted.
        /// </summary>
        public Slot(Rectangle windowRectangle, SlotType windowType)
        {
            this.windowRectangle = windowRectangle;
            this.windowType = windowType;
        }

        public Slot(Rectangle windowRectangle, SlotType windowType, String name, int itemID, int itemCount)
            : this(windowRectangle, windowType)
        {
            this.name = name;
            this.itemID = itemID;
            this.itemCount = itemCount;
        }

        public Slot(Rectangle windowRectangle, SlotType windowType, String name, int itemID, int itemCount, T item)
            : this(windowRectangle, windowType, name, itemID, itemCount)
        {
            this.item = item;
        }

        public Rectangle Size
        {
            get { return windowRectangle; }
            set
            {
                // Resize fires before the new rectangle is stored, so reading Size inside a
                // handler returns the old one.
                if (windowRectangle != value)
                    if (Resize != null)
                        Resize(this, new EventArgs());

                windowRectangle = value;
            }
        }

        public SlotType Type
        {
            get { return windowType; }
            set 
            {
                if (windowType != value)
                    if (TypeChange != null)
                        TypeChange(this, new EventArgs());

                windowType = value; 
            }
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public bool Empty
        {
            get { return empty; }
            set
            {
                if (empty != value)
                    if (EmptyChange != null)
                        EmptyChange(this, new EventArgs());

                empty = value;
            }
        }

        public bool Full
        {
            get { return full; }
            set
            {
                if (full != value)
                    if (FullChange != null)
                        FullChange(this, new EventArgs());

                full = value;
            }
        }

        public String Name
        {
            get { return name; }
            set
            {
                // String comparison here is by value, so assigning an equal string raises no
                // event.
                if (name != value)
                    if (NameChange != null)
                        NameChange(this, new EventArgs());

                name = value;
            }
        }

        public int ItemID
        {
            get { return itemID; }
            set
            {
                if (itemID != value)
                    if (ItemIDChange != null)
                        ItemIDChange(this, new EventArgs());

                itemID = value;
            }
        }

        public int ItemCount
        {
            get { return itemCount; }
            set
            {
                if (itemCount != value)
                    if (ItemCountChange != null)
                        ItemCountChange(this, new EventArgs());

                itemCount = value;
            }
        }

        public T Item
        {
            get { return item; }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise calls item's
                // Equals, so T's own equality decides whether ItemChange fires.
                if (!Equals(item, value))
                    if (ItemChange != null)
                        ItemChange(this, new EventArgs());

                item = value;
            }
        }

        public void Update()
        {
            // lastMouseState holds the state from the previous Update.
            MouseState mouseState = Mouse.GetState();
            currentMouseState = Mouse.GetState();

            // The comparisons are strict, so the rectangle's edges count as outside: for Size
            // (10,10,50,20) only X 11–59 and Y 11–29 register.
            if (mouseState.X > this.Size.X && mouseState.Y > this.Size.Y &&
                mouseState.X < this.Size.X + this.Size.Width && mouseState.Y < this.Size.Y + this.Size.Height)
            {

                // Fires on every Update while the cursor is inside, not only on entry.
                if (MouseOver != null)
                    MouseOver(this, new EventArgs());

                // A click means pressed on the previous Update and released on this one, so it
                // fires once per press-release pair.
                if (lastMouseState.LeftButton == ButtonState.Pressed && currentMouseState.LeftButton == ButtonState.Released)
                    if (LeftClick != null)
                        LeftClick(this, new EventArgs());

                // The button is held across two consecutive Updates; this fires every frame while
                // it stays down.
                if (lastMouseState.LeftButton == ButtonState.Pressed && currentMouseState.LeftButton == ButtonState.Pressed)
                    if (LeftClickPressNoRelease != null)
                        LeftClickPressNoRelease(this, new EventArgs());

                if (lastMouseState.RightButton == ButtonState.Pressed && currentMouseState.RightButton == ButtonState.Released)
                    if (RightClick != null)
                        RightClick(this, new EventArgs());

                if (lastMouseState.RightButton == ButtonState.Pressed && currentMouseState.RightButton == ButtonState.Pressed)
                    if (RightClickPressNoRelease != null)
                        RightClickPressNoRelease(this, new EventArgs());

                // Fires on every Update while hovering with the button up, not just on the release
                // transition.
                if (currentMouseState.LeftButton == ButtonState.Released)
                    if (LeftRelease != null)
                        LeftRelease(this, new EventArgs());

                if (currentMouseState.RightButton == ButtonState.Released)
                    if (RightRelease != null)
                        RightRelease(this, new EventArgs());
            }

            // Saved even when the cursor is outside, so a press made outside and released inside
            // still raises a click.
            lastMouseState = currentMouseState;
        }

        public event EventHandler Resize;

        public event EventHandler TypeChange;

        public event EventHandler LeftClick;

        public event EventHandler LeftClickPressNoRelease;

        public event EventHandler LeftRelease;

        public event EventHandler RightClick;

        public event EventHandler RightClickPressNoRelease;

        public event EventHandler RightRelease;

        public event EventHandler MouseOver;

        public event EventHandler NameChange;

        public event EventHandler ItemIDChange;

        public event EventHandler ItemCountChange;

        public event EventHandler ItemChange;

        public event EventHandler EmptyChange;

        public event EventHandler FullChange;
    }
}
