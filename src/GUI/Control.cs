/*
 * Two abstract bases that hold the state shared by a GUI control: a screen position, a title, an
 * active flag and a string-keyed dictionary of components. The first stores components as Object,
 * so callers must cast what they read back; the generic form types them as TComponents. In both,
 * the shorter constructors chain into the three-argument one, which fills every field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace GameFramework.GUI
{
    /// <summary>
    /// Clase base para un control
    /// </summary>
    public abstract class Control
    {
        Vector2 position;
        String title;
        /// <summary>
        /// Created empty by the constructor; the Components setter swaps in a whole dictionary, so
        /// references to the old one no longer follow this control.
        /// </summary>
        Data<String, Object> components;
        bool active;

        /// <summary>
        /// Goes through the two-argument constructor to the three-argument one, so a default
        /// control sits at the origin, is titled "New Window" and is active.
        /// </summary>
        public Control()
            : this(Vector2.Zero, "New Window", true)
        { }

        public Control(Vector2 position, String title)
            : this(position, title, true)
        { }
        public Control(Vector2 position, String title, bool active)
        {
            this.position = position;
            this.title = title;
            this.active = active;
            this.components = new Data<string, object>();
        }
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public String Title
        {
            get { return title; }
            set { title = value; }
        }
        public Data<String, Object> Components
        {
            get { return components; }
            set { components = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
    }

    /// <summary>
    /// Clase base para un control
    /// </summary>
    /// <typeparam name="TComponents">Tipo de los componentes del control</typeparam>
    public abstract class Control<TComponents>
    {
        Vector2 position;
        String title;
        Data<String, TComponents> components;
        bool active;

        public Control()
            : this(Vector2.Zero, "New Window", true)
        { }

        public Control(Vector2 position, String title)
            : this(position, title, true)
        { }
        /// <summary>
        /// Every constructor of the generic class ends here, so this is the only place its
        /// components dictionary is created.
        /// </summary>
        public Control(Vector2 position, String title, bool active)
        {
            this.position = position;
            this.title = title;
            this.active = active;
            this.components = new Data<String, TComponents>();
        }
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public String Title
        {
            get { return title; }
            set { title = value; }
        }
        public Data<String, TComponents> Components
        {
            get { return components; }
            set { components = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
    }
}
