using Microsoft.Xna.Framework;

namespace GameFramework.Structures
{
    /// <summary>
    /// Estructura que almacena 4 valores numericos float, en donde puede almacenar posiciones de visual 2,3,4 y representacion de matemática vectorial
    /// </summary>
    public struct Position
    {
        /// <summary>
        /// Valor de la la componente X
        /// </summary>
        public float X;
        /// <summary>
        /// Valor de la la componente Y
        /// </summary>
        public float Y;
        /// <summary>
        /// Valor de la la componente Z
        /// </summary>
        public float Z;
        /// <summary>
        /// Valor de la la componente W
        /// </summary>
        public float W;

        /// <summary>
        /// Constructor de la estructura en 2D
        /// </summary>
        public Position(float x, float y)
        {
            // Z and W are set to zero because a struct constructor must assign every field.
            X = x;
            Y = y;
            Z = 0;
            W = 0;
        }
        /// <summary>
        /// Constructor de la estructura en 3D
        /// </summary>
        public Position(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
            W = 0;
        }
        /// <summary>
        /// Constructor de la estructura en 4D
        /// </summary>
        public Position(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
        /// <summary>
        /// Constructor de la estructura en 2D
        /// </summary>
        public Position(Vector2 position)
        {
            X = position.X;
            Y = position.Y;
            Z = 0;
            W = 0;
        }
        /// <summary>
        /// Constructor de la estructura en 3D
        /// </summary>
        public Position(Vector3 position)
        {
            X = position.X;
            Y = position.Y;
            Z = position.Z;
            W = 0;
        }
        /// <summary>
        /// Constructor de la estructura en 4D
        /// </summary>
        public Position(Vector4 position)
        {
            X = position.X;
            Y = position.Y;
            Z = position.Z;
            W = position.W;
        }

        /// <summary>
        /// Obtiene o establece el vector que representa la estructura Position
        /// </summary>
        public Vector4 Value
        {
            // A new vector is built on each read, so changing the returned vector does not change
            // this Position.
            get { return new Vector4(X, Y, Z, W); }
            // Replaces all four components at once, including Z and W.
            set { this = new Position(value); }
        }

        /// <summary>
        /// Metodo que obtiene la posición en vector 2
        /// </summary>
        public Vector2 ToVector2()
        {
            return new Vector2(X, Y);
        }
        /// <summary>
        /// Metodo que obtiene la posición en vector 3
        /// </summary>
        public Vector3 ToVector3()
        {
            return new Vector3(X, Y, Z);
        }
        /// <summary>
        /// Metodo que obtiene la posición en vector4
        /// </summary>
        public Vector4 ToVector4()
        {
            return new Vector4(X, Y, Z, W);
        }
        /// <summary>
        /// Metodo que obtiene una dimensión en forma de Size
        /// </summary>
        public Size ToSize()
        {
            // The cast truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
            return new Size((int)X, (int)Y);
        }
        /// <summary>
        /// Metodo que obtiene una dimensión en forma de Point
        /// </summary>
        public Point ToPoint()
        {
            // Same truncation as ToSize: (2.7, -1.2) becomes (2, -1).
            return new Point((int)X, (int)Y);
        }

        //Suma de posiciones

        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Position value1, Position value2)
        {
            // Adds each component, so (1,2,3,4) + (10,20,30,40) gives (11,22,33,44).
            return new Position(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z, value1.W + value2.W);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Vector2 value1, Position value2)
        {
            // The Vector2 forms build a 2D result, so Z and W from the Position are dropped and
            // become 0.
            return new Position(value1.X + value2.X, value1.Y + value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Position value1, Vector2 value2)
        {
            // Same as above: the Position's Z and W are dropped, not kept.
            return new Position(value1.X + value2.X, value1.Y + value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Vector3 value1, Position value2)
        {
            // The Vector3 forms keep X, Y and Z, and always reset W to 0.
            return new Position(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Position value1, Vector3 value2)
        {
            // W is dropped: (1,2,3,9) + (1,1,1) gives (2,3,4,0).
            return new Position(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Vector4 value1, Position value2)
        {
            // All four components are combined, so this is the only mixed form that keeps W.
            return new Position(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z, value1.W + value2.W);
        }
        /// <summary>
        /// Metodo que realiza la suma de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a sumar.</param>
        /// <param name="value2">Segundo Valor a sumar.</param>
        /// <returns>Retorna la suma de los 2 vectores</returns>
        public static Position operator +(Position value1, Vector4 value2)
        {
            return new Position(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z, value1.W + value2.W);
        }

        //Resta de posiciones

        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Position value1, Position value2)
        {
            // Subtracts each component: (5,5,5,5) - (1,2,3,4) gives (4,3,2,1).
            return new Position(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z, value1.W - value2.W);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Vector2 value1, Position value2)
        {
            // The result keeps only X and Y; Z and W become 0 no matter what the Position holds.
            return new Position(value1.X - value2.X, value1.Y - value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Position value1, Vector2 value2)
        {
            // The Position's Z and W are lost, not carried over.
            return new Position(value1.X - value2.X, value1.Y - value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Vector3 value1, Position value2)
        {
            // The result keeps X, Y and Z; W always becomes 0.
            return new Position(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Position value1, Vector3 value2)
        {
            // W is lost: (9,9,9,7) - (1,1,1) gives (8,8,8,0).
            return new Position(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Vector4 value1, Position value2)
        {
            return new Position(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z, value1.W - value2.W);
        }
        /// <summary>
        /// Metodo que realiza la resta de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Valor del que se resta.</param>
        /// <param name="value2">Valor a restar.</param>
        /// <returns>Retorna la resta de los 2 vectores</returns>
        public static Position operator -(Position value1, Vector4 value2)
        {
            return new Position(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z, value1.W - value2.W);
        }

        //Multiplicación de vectores

        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Position value1, Position value2)
        {
            // This is element-wise multiplication, not a dot or cross product: (1,2,3,4)*(2,2,2,2)
            // gives (2,4,6,8).
            return new Position(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z, value1.W * value2.W);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Vector2 value1, Position value2)
        {
            // The result keeps only X and Y; Z and W become 0.
            return new Position(value1.X * value2.X, value1.Y * value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Position value1, Vector2 value2)
        {
            return new Position(value1.X * value2.X, value1.Y * value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Vector3 value1, Position value2)
        {
            // The result keeps X, Y and Z; W always becomes 0.
            return new Position(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Position value1, Vector3 value2)
        {
            return new Position(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Vector4 value1, Position value2)
        {
            return new Position(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z, value1.W * value2.W);
        }
        /// <summary>
        /// Metodo que realiza la multiplicación de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Primer Valor a multiplicar.</param>
        /// <param name="value2">Segundo Valor a multiplicar.</param>
        /// <returns>Retorna la multiplicación de los 2 vectores</returns>
        public static Position operator *(Position value1, Vector4 value2)
        {
            return new Position(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z, value1.W * value2.W);
        }

        //Division de vectores

        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Position value1, Position value2)
        {
            // This is float division, so a zero component gives Infinity or NaN instead of
            // throwing. A 2D Position divided by a 2D Position gets NaN in Z and W, because 0/0 is
            // NaN.
            return new Position(value1.X / value2.X, value1.Y / value2.Y, value1.Z / value2.Z, value1.W / value2.W);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Vector2 value1, Position value2)
        {
            // Only X and Y are divided; the result's Z and W are 0, not NaN.
            return new Position(value1.X / value2.X, value1.Y / value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector2 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Position value1, Vector2 value2)
        {
            return new Position(value1.X / value2.X, value1.Y / value2.Y);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Vector3 value1, Position value2)
        {
            // W is set to 0, so it never becomes NaN from a zero divisor.
            return new Position(value1.X / value2.X, value1.Y / value2.Y, value1.Z / value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector3 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Position value1, Vector3 value2)
        {
            return new Position(value1.X / value2.X, value1.Y / value2.Y, value1.Z / value2.Z);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Vector4 value1, Position value2)
        {
            // All four components are divided, so a zero W in the Position gives Infinity or NaN
            // in W.
            return new Position(value1.X / value2.X, value1.Y / value2.Y, value1.Z / value2.Z, value1.W / value2.W);
        }
        /// <summary>
        /// Metodo que realiza la división de componentes de 2 variables Position o Vector4 con diferentes valores
        /// </summary>
        /// <param name="value1">Dividendo.</param>
        /// <param name="value2">Divisor.</param>
        /// <returns>Retorna la división de los 2 vectores</returns>
        public static Position operator /(Position value1, Vector4 value2)
        {
            // Any zero component in the Vector4 gives Infinity or NaN in that component.
            return new Position(value1.X / value2.X, value1.Y / value2.Y, value1.Z / value2.Z, value1.W / value2.W);
        }
    }
}
