using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace GameFramework.Animation
{
    /// <summary>
    /// Animaciones en 2D
    /// </summary>
    public class Animation2D
    {
        /// <summary>
        /// Holds TextureManager keys, not textures, so every key must be present in the manager
        /// passed to Draw.
        /// </summary>
        List<String> textures;
        int actual;
        /// <summary>
        /// The elapsed time is measured through GameTime.GetTicks and GameTime.Reset, which this
        /// class does not define.
        /// </summary>
        GameTime time;
        int delayMilisecons;
        bool loop;
        
        /// <summary>
        /// Animations start stopped, and Update does nothing until Start is called.
        /// </summary>
        bool stop;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Animation2D(int delay, bool loop, params String[] textures)
        {
            // The same counter serves all frames; it is reset when the frame advances and on Start.
            time = new GameTime();
            this.textures = new List<string>();
            delayMilisecons = delay;
            this.loop = loop;
            foreach (String key in textures)
                this.textures.Add(key);
            actual = 0;
            stop = true;
        }

        /// <summary>
        /// Gets or Sets the value that defines the Animation loop
        /// </summary>
        public bool Loop
        {
            get { return loop; }
            set { loop = value; }
        }

        /// <summary>
        /// Metodo que actualiza la animación
        /// </summary>
        public void Update()
        {
            if (!stop)
            {
                if (loop)
                {
                    // The frame advances only once more than delayMilisecons has passed, so equal
                    // to the delay is not enough.
                    if (time.GetTicks() > delayMilisecons)
                    {
                        // After the last frame, a looping animation wraps back to the first frame.
                        if (actual == textures.Count - 1)
                            actual = 0;
                        else
                            actual++;
                        time.Reset();
                    }
                }
                else
                {
                    if (time.GetTicks() > delayMilisecons)
                    {
                        if (actual == textures.Count - 1)
                        {
                            // A one-shot animation rewinds to the first frame and stops itself, so
                            // the next Start replays it from the beginning.
                            actual = 0;
                            stop = true;
                        }
                        else
                        {
                            actual++;
                        }
                        time.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que inicia la ejecución de la animación
        /// </summary>
        public void Start()
        {
            // Start resets the timer but not the frame, so a paused animation resumes on the frame
            // where it stopped, and every frame is shown for the full delay.
            time.Reset();
            stop = false;
        }
        /// <summary>
        /// Metodo que detiene la ejecución de la animación
        /// </summary>
        public void Stop()
        {
            stop = true;
        }

        /// <summary>
        /// Metodo que dibuja en pantalla la animación
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 position, TextureManager manager)
        {
            // With an empty key list this index throws; a key missing from the manager throws
            // KeyNotFoundException.
            spriteBatch.Draw(manager[textures[actual]], position, Color.White);
        }
    }
}
