using System.Linq;
using Microsoft.Xna.Framework;
namespace GameFramework.Structures
{
    /// <summary>
    /// Estructura que guarda las estadisticas de daño de un personaje
    /// </summary>
    public struct Damage
    {
        /// <summary>
        /// Daño Minimo
        /// </summary>
        public float Min;
        /// <summary>
        /// Daño Máximo
        /// </summary>
        public float Max;

        /// <summary>
        /// Constructor de la estructura con un daño mínimo y máximo iguales
        /// </summary>
        /// <param name="value"></param>
        public Damage(float value)
        {
            // Using one value gives a fixed amount of damage with no range.
            Min = value;
            Max = value;
        }
        /// <summary>
        /// Constructor de la estructura con daño mínimo y máximo indicados diferentes
        /// </summary>
        /// <param name="min">Daño Minimo</param>
        /// <param name="max">Daño Máximo</param>
        public Damage(float min, float max)
        {
            // Nothing checks that min is not greater than max, and the operators below can make
            // min greater than max.
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Obtiene o establece el vector que representa los datos de la estructura
        /// </summary>
        public Vector2 Value
        {
            // X holds Min and Y holds Max.
            get { return new Vector2(Min, Max); }
            // Replaces both bounds at once, using X as the new Min and Y as the new Max.
            set { this = new Damage(value.X, value.Y); }
        }

        //Suma de posiciones

        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Damage con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Damage operator +(Damage value1, Damage value2)
        {
            // Bounds are added pairwise: (2,5) + (1,3) gives (3,8).
            return new Damage(value1.Min + value2.Min, value1.Max + value2.Max);
        }

        //Resta de posiciones

        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Damage con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Damage operator -(Damage value1, Damage value2)
        {
            // Subtracting bounds pairwise can invert the range: (2,5) - (1,4) gives (1,1), and
            // (2,5) - (0,5) gives (2,0).
            return new Damage(value1.Min - value2.Min, value1.Max - value2.Max);
        }

        //Multiplicación de vectores

        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Damage con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Damage operator *(Damage value1, Damage value2)
        {
            // Bounds are multiplied pairwise; to scale by a factor f, use Damage(f).
            return new Damage(value1.Min * value2.Min, value1.Max * value2.Max);
        }

        //Division de vectores

        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Damage con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Damage operator /(Damage value1, Damage value2)
        {
            // Float division: a zero bound in the divisor gives Infinity or NaN instead of
            // throwing.
            return new Damage(value1.Min / value2.Min, value1.Max / value2.Max);
        }
    }
}
