using System;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace GameFramework.Structures
{
    /// <summary>
    /// Estructura en donde se va almacenar datos de dimensiones enteras
    /// </summary>
    [Serializable]
    public struct Size
    {
        /// <summary>
        /// Valor de anchura
        /// </summary>
        public int Width;
        /// <summary>
        /// Valor de altura
        /// </summary>
        public int Height;

        /// <summary>
        /// Constructor de la estructura
        /// </summary>
        public Size(int width, int height)
        {
            // No check on sign, so negative sizes can be stored and can come out of subtraction.
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Obtiene o establece el vector que representa los datos de la estructura
        /// </summary>
        public Vector2 Value
        {
            get { return new Vector2(Width, Height); }
            set 
            { 
                // The cast truncates toward zero: (10.9, -2.5) becomes (10, -2).
                Width = (int)value.X; 
                Height = (int)value.Y; 
            }
        }

        //Suma de posiciones

        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Size con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Size operator +(Size value1, Size value2)
        {
            // Integer arithmetic; overflow wraps around unless the code runs in a checked context.
            return new Size(value1.Width + value2.Width, value1.Height + value2.Height);
        }

        //Resta de posiciones

        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Size con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Size operator -(Size value1, Size value2)
        {
            // Can give negative sizes: (5,5) - (8,2) gives (-3,3).
            return new Size(value1.Width - value2.Width, value1.Height - value2.Height);
        }

        //Multiplicación de vectores

        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Size con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Size operator *(Size value1, Size value2)
        {
            // Integer products can overflow silently; (100,50)*(2,3) gives (200,150).
            return new Size(value1.Width * value2.Width, value1.Height * value2.Height);
        }

        /// <summary>
        /// Metodo que realiza la multiplicación de los componentes de una variable Size por un entero
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación del vector por el entero</returns>
        public static Size operator *(Size value1, int value2)
        {
            // Scales both sides by the same factor: (16,8)*3 gives (48,24).
            return new Size(value1.Width * value2, value1.Height * value2);
        }

        //Division de vectores

        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Size con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Size operator /(Size value1, Size value2)
        {
            // Integer division truncates: (10,7)/(3,2) gives (3,3). A zero width or height in the
            // divisor throws DivideByZeroException.
            return new Size(value1.Width / value2.Width, value1.Height / value2.Height);
        }
    }
}
