using Microsoft.Xna.Framework;

namespace GameFramework
{
    /// <summary>
    /// Clase que contiene la configuración del juego
    /// </summary>
    public static class GameSettings
    {
        /// <summary>
        /// Metodo que establece la resolución del juego
        /// </summary>
        /// <param name="graphics">Clase que contiene la informacion de los graficos del juego</param>
        /// <param name="width">Anchura de la pantalla</param>
        /// <param name="height">Altura de la pantalla</param>
        public static void SetResolution(ref GraphicsDeviceManager graphics, int width, int height)
        {
            // The preferred sizes take effect only when ApplyChanges runs below.
            graphics.PreferredBackBufferWidth = width;
            graphics.PreferredBackBufferHeight = height;
            // Without ApplyChanges, the new back buffer size would not be applied while the game
            // is running.
            graphics.ApplyChanges();
        }
        /// <summary>
        /// Metodo que establece la resolución del juego
        /// </summary>
        /// <param name="graphics">Clase que contiene la informacion de los graficos del juego</param>
        /// <param name="width">Anchura de la pantalla</param>
        /// <param name="height">Altura de la pantalla</param>
        public static void SetResolution(ref GraphicsDeviceManager graphics, int width, int height, bool isFullscreen)
        {
            graphics.PreferredBackBufferWidth = width;
            graphics.PreferredBackBufferHeight = height;
            // The full-screen flag is set before ApplyChanges, so size and mode change in one
            // step.
            graphics.IsFullScreen = isFullscreen;
            graphics.ApplyChanges();
        }
    }
}
