using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.GameComponents
{
    /// <summary>
    /// Clase base para un manager de teclado
    /// </summary>
    public class KeyboardManager : GameComponent
    {
        /// <summary>
        /// The game reference is kept, but this class does not read it again.
        /// </summary>
        Game game;
        /// <summary>
        /// Cleared on each Update, so it holds the keys pressed in the latest frame.
        /// </summary>
        List<Keys> keys;
        /// <summary>
        /// Constructor de la calse
        /// </summary>
        /// <param name="game">Variable con los datos del Juego</param>
        public KeyboardManager(Game game) : base(game) 
        {
            this.game = game;
            keys = new List<Keys>();
        }

        /// <summary>
        /// Metodo que actualiza lo que contiene la clase
        /// </summary>
        /// <param name="gameTime">Valor de tiempo del juego</param>
        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            keys.Clear();
            // The keyboard is read once, so the length and the keys come from the same read.
            Keys[] pressed = Keyboard.GetState().GetPressedKeys();
            for (int i = 0; i < pressed.Length; i++)
            {
                keys.Add(pressed[i]);
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Metodo que obtiene las teclas presionadas
        /// </summary>
        /// <returns></returns>
        public List<Keys> GetKeys()
        {
            // Returns the live list; callers see later additions and can change its contents.
            return keys;
        }
    }
}
