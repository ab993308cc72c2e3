using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.Structures
{
    /// <summary>
    /// Clase que representa un conjunto de areas en un mapa
    /// </summary>
    public class MapArea : List<Rectangle>
    {
        /// <summary>
        /// Kept only to hold the latest read; GetContains reads the mouse again before using it.
        /// </summary>
        MouseState ms;
        Vector2 position;
        bool active = false;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public MapArea() : base() { ms = Mouse.GetState(); position = new Vector2(); }
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="capacity"></param>
        public MapArea(int capacity) : base(capacity) { ms = Mouse.GetState(); position = new Vector2(); }

        /// <summary>
        /// Obtiene o establece la posición del mapa en pantalla
        /// </summary>
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Obtiene o establece el estado actual del mapa
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Metodo que establece la posición del mapa en pantalla
        /// </summary>
        public void InitializePositions()
        {
            // Offsets are added to the stored rectangles, so calling this twice moves them twice.
            // Call it once after setting Position.
            for (int i = 0; i < Count; i++)
            {
                // The position is truncated to whole pixels before it is added.
                this[i] = new Rectangle(
                    this[i].X + (int)Position.X,
                    this[i].Y + (int)Position.Y,
                    this[i].Width, this[i].Height);
            }
        }
        
        /// <summary>
        /// Metodo que verifica si en alguna de las areas se encuentra el mouse 
        /// </summary>
        /// <returns></returns>
        public bool GetContains()
        {
            bool contains = false;
            ms = Mouse.GetState();
            foreach (Rectangle area in this)
            {
                // Rectangle.Contains includes the left and top edges and excludes the right and
                // bottom edges.
                if (area.Contains(new Point(ms.X, ms.Y)))
                {
                    contains = true;
                    break;
                }
            }
            return contains;
        }
    }
}
