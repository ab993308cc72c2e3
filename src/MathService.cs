using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameFramework.Structures;

namespace GameFramework
{
    /// <summary>
    /// Servicio que contiene calculos matemáticos útiles para un juego
    /// </summary>
    public static class MathService
    {
        /// <summary>
        /// Gives value as a percentage of maxValue: 25 of 200 returns 12.5. With a maxValue of 0
        /// the float division returns Infinity or NaN.
        /// </summary>
        public static float GetPercent(float value, float maxValue)
        {
            return (value / (maxValue / 100.0f));
        }

        /// <summary>
        /// The inverse of GetPercent: 12.5 percent of 200 returns 25.
        /// </summary>
        public static float GetValue(float percent, float maxValue)
        {
            return ((maxValue / 100.0f) * percent);
        }

        /// <summary>
        /// Metodo que obtiene la posición del mouse en un grid
        /// </summary>
        /// <param name="gridRectangle">Rectangulo del grid</param>
        /// <param name="width">Cantidad de cuadros en el grid a lo ancho</param>
        /// <param name="height">Cantidad de cuadros en el grid a lo alto</param>
        /// <returns>Vector2 de la posición del mouse en el grid</returns>
        public static Vector2 GetGridMousePosition(Rectangle gridRectangle, float width, float height)
        {
            // Reads the live mouse position, so the result depends on when in the frame this is
            // called.
            MouseState ms = Mouse.GetState();
            float x = gridRectangle.X;
            float y = gridRectangle.Y;
            float endX = (gridRectangle.Width + gridRectangle.X);
            float endY = (gridRectangle.Height + gridRectangle.Y);
            // As in Rectangle.Contains, the first column and row are on the grid and endX and endY
            // are off it.
            if (ms.X >= x && ms.Y >= y && ms.X < endX && ms.Y < endY)
            {
                // Divides by the cell size: on a grid 320 px wide with width 10, a mouse 70 px
                // right of the left edge returns 2.1875. Callers truncate it to get the cell
                // index.
                return new Vector2((ms.X - x) / (gridRectangle.Width / width), (ms.Y - y) / (gridRectangle.Height / height));
            }
            else
            {
                // Callers must catch this or check the bounds themselves, because being off the
                // grid is reported as an exception.
                throw new Exception("Mouse is not on Grid!");
            }
            
        }
    }
}
