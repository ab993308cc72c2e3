/*
 * A rectangular interface area that holds item data (name, ID, count, an arbitrary object and
 * empty/full flags) and reports changes and mouse activity through events. Each property setter
 * raises its change event only when the new value differs. Update polls the mouse and, while
 * Enable is true, raises hover, click, hold and release events for the rectangle. Clicks are found
 * by comparing the button state saved on the previous enabled Update call with the current one, so
 * they are seen only between consecutive enabled calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.Interface
{
    public class Slot
    {
        /// <summary>
        /// Enable starts false, so a new slot raises no mouse events until Enable is set.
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
        public Slot(Rectangle windowRectangle, SlotType windowType, String name, int itemID, int itemCount, object item)
            : this(windowRectangle, windowType, name, itemID, itemCount)
        {
            this.item = item;
        }
        private Rectangle windowRectangle;
        private SlotType windowType;
        /// <summary>
        /// Captured at construction. If a button is held then and is up by the first Update with
        /// the cursor inside, that Update reports a click.
        /// </summary>
        private MouseState lastMouseState = Mouse.GetState();
        private MouseState currentMouseState;
        private bool enable;
        private String name;
        private int itemID;
        private int itemCount;
        private Object item;
        private bool empty;
        private bool full;
        public Rectangle Size
        {
            get { return this.windowRectangle; }
            // The change event fires before the field is assigned, so a handler reading the
            // property still sees the old value. The same order holds in each setter below, and
            // assigning an equal value raises nothing.
            set { if (this.windowRectangle != value) { if (Resize != null) Resize(this, new EventArgs()); } this.windowRectangle = value; }
        }
        public SlotType Type
        {
            get { return this.windowType; }
            set { if (this.windowType != value) { if (TypeChange != null) TypeChange(this, new EventArgs()); } this.windowType = value; }
        }
        public bool Enable
        {
            get { return this.enable; }
            // Unlike the other setters, Enable raises no event.
            set { this.enable = value; }
        }
        public bool Empty
        {
            get { return this.empty; }
            // Empty and Full are plain flags; nothing in this class derives them from ItemCount.
            set { if (this.empty != value) { if (EmptyChange != null) EmptyChange(this, new EventArgs()); } this.empty = value; }
        }
        public bool Full
        {
            get { return this.full; }
            set { if (this.full != value) { if (FullChange != null) FullChange(this, new EventArgs()); } this.full = value; }
        }
        public String Name
        {
            get { return this.name; }
            set { if (this.name != value) { if (NameChange != null) NameChange(this, new EventArgs()); } this.name = value; }
        }
        public int ItemID
        {
            get { return this.itemID; }
            set { if (this.itemID != value) { if (ItemIDChange != null) ItemIDChange(this, new EventArgs()); } this.itemID = value; }
        }
        public int ItemCount
        {
            get { return this.itemCount; }
            set { if (this.itemCount != value) { if (ItemCountChange != null) ItemCountChange(this, new EventArgs()); } this.itemCount = value; }
        }
        public Object Item
        {
            get { return this.item; }
            // Object != compares references, so assigning a different but equal object still
            // raises ItemChange. Name's string != compares contents instead.
            set { if (this.item != value) { if (ItemChange != null) ItemChange(this, new EventArgs()); } this.item = value; }
        }
        public void Update()
        {
            #region Reactions
            if (this.enable == true)
            {
                // The position comes from this reading and the buttons from the second reading
                // below.
                MouseState mouseState = Mouse.GetState();
                // lastMouseState holds the state from the prior enabled call.
                this.currentMouseState = Mouse.GetState();
                // The strict comparisons leave out the border. With Size (10, 20, 100, 50), X must
                // be 11 to 109 and Y 21 to 69 for the cursor to count as inside.
                if (mouseState.X > Size.X && mouseState.Y > Size.Y && mouseState.X < Size.X + Size.Width && mouseState.Y < Size.Y + Size.Height)
                {
                    if (MouseOver != null) { MouseOver(this, new EventArgs()); }
                    // A click means the button was pressed on the last enabled call and is
                    // released now, with the cursor inside now. Where the press began is not
                    // checked.
                    if (this.lastMouseState.LeftButton == ButtonState.Pressed && this.currentMouseState.LeftButton == ButtonState.Released)
                    {
                        if (LeftClick != null) { LeftClick(this, new EventArgs()); }
                    }
                    // Fires on every enabled call where the button was pressed last time and is
                    // still down now, with the cursor over the slot.
                    if (this.lastMouseState.LeftButton == ButtonState.Pressed && this.currentMouseState.LeftButton != ButtonState.Released)
                    {
                        if (LeftClickPressNoRelease != null) { LeftClickPressNoRelease(this, new EventArgs()); }
                    }
                    if (this.lastMouseState.RightButton == ButtonState.Pressed && this.currentMouseState.RightButton == ButtonState.Released)
                    {
                        if (RightClick != null) { RightClick(this, new EventArgs()); }
                    }
                    if (this.lastMouseState.RightButton == ButtonState.Pressed && this.currentMouseState.RightButton != ButtonState.Released)
                    {
                        if (RightClickPressNoRelease != null) { RightClickPressNoRelease(this, new EventArgs()); }
                    }
                    // Fires on every call where the button is up while the cursor is inside, not
                    // only when the button changes.
                    if (this.currentMouseState.LeftButton == ButtonState.Released)
                    {
                        if (LeftRelease != null) { LeftRelease(this, new EventArgs()); }
                    }
                    if (this.currentMouseState.RightButton == ButtonState.Released)
                    {
                        if (RightRelease != null) { RightRelease(this, new EventArgs()); }
                    }
                }
                // Saved whether or not the cursor is inside, so a press that starts outside and is
                // released inside still raises LeftClick or RightClick.
                this.lastMouseState = this.currentMouseState;
            }
            #endregion
        }
        #region Events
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
        #endregion
    }
}
