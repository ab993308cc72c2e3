using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameFramework.Tests
{
    /// <summary>
    /// The one game of the test run, on a thread of its own: each test posts its actions to run
    /// in this game's Update, one action a frame, and waits for them.
    /// </summary>
    public class Host : Game
    {
        static Host game;
        static readonly BlockingCollection<Action> actions = new BlockingCollection<Action>();
        static readonly object startLock = new object();

        public GraphicsDeviceManager Graphics;
        public SpriteFont Font, Big;
        SpriteBatch spriteBatch;

        Host()
        {
            Graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        public static Host Game { get { return game; } }

        protected override void LoadContent()
        {
            Window.Title = "Host";
            GameSettings.SetResolution(ref Graphics, 1024, 768);
            Font = Content.Load<SpriteFont>("Font");
            Big = Content.Load<SpriteFont>("FontBig");
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            if (actions.TryTake(out Action action))
                action();
            base.Update(gameTime);
        }

        /// <summary>Runs the action in the game's next free frame and waits for it.</summary>
        public static void Run(Action action)
        {
            lock (startLock)
            {
                if (game == null)
                {
                    Thread thread = new Thread(() => { game = new Host(); game.Run(); }) { IsBackground = true };
                    thread.Start();
                }
            }
            TaskCompletionSource done = new TaskCompletionSource();
            actions.Add(() =>
            {
                try { action(); done.SetResult(); }
                catch (Exception e) { done.SetException(e); }
            });
            Assert.True(Task.WhenAny(done.Task, Task.Delay(60000)).Result == done.Task, "the host game did not run the action");
            done.Task.GetAwaiter().GetResult();
        }

        public static T Run<T>(Func<T> function)
        {
            T result = default;
            Run(() => { result = function(); });
            return result;
        }

        /// <summary>Lets a frame pass, so the game sees the input of the last xdotool call.</summary>
        public static void Frame()
        {
            Run(() => { });
            Run(() => { });
        }

        /// <summary>Runs xdotool, then lets a frame pass.</summary>
        public static void Xdo(string arguments)
        {
            using (Process process = Process.Start("xdotool", arguments))
                process.WaitForExit();
            Frame();
        }

        /// <summary>
        /// Moves the pointer to (x, y) in the game window. SDL keeps the pointer position it read
        /// last until a raw X input event comes, and Xvfb sends none for a move while a button is
        /// held: a wheel click makes SDL read the pointer again.
        /// </summary>
        public static void MoveMouse(int x, int y)
        {
            Rectangle bounds = Run(() => game.Window.ClientBounds);
            Xdo("mousemove --sync " + (bounds.X + x) + " " + (bounds.Y + y) + " click 4");
        }

        public static Texture2D Texture(int width, int height, Color color)
        {
            Texture2D texture = new Texture2D(game.GraphicsDevice, width, height);
            Color[] data = new Color[width * height];
            Array.Fill(data, color);
            texture.SetData(data);
            return texture;
        }

        /// <summary>Draws into a 1024 by 768 render target and reads the pixels back.</summary>
        public static Picture Draw(Action<SpriteBatch> draw)
        {
            return Run(() =>
            {
                using (RenderTarget2D target = new RenderTarget2D(game.GraphicsDevice, 1024, 768))
                {
                    game.GraphicsDevice.SetRenderTarget(target);
                    game.GraphicsDevice.Clear(Color.Black);
                    game.spriteBatch.Begin();
                    draw(game.spriteBatch);
                    game.spriteBatch.End();
                    game.GraphicsDevice.SetRenderTarget(null);
                    Color[] data = new Color[1024 * 768];
                    target.GetData(data);
                    return new Picture(data);
                }
            });
        }
    }

    /// <summary>The pixels of a drawing.</summary>
    public class Picture
    {
        readonly Color[] data;

        public Picture(Color[] data) { this.data = data; }

        public Color this[int x, int y] { get { return data[y * 1024 + x]; } }

        /// <summary>The pixels of a rectangle, right and bottom left out.</summary>
        public IEnumerable<Color> this[int left, int top, int right, int bottom]
        {
            get
            {
                for (int y = top; y < bottom; y++)
                    for (int x = left; x < right; x++)
                        yield return this[x, y];
            }
        }

        /// <summary>The leftmost and rightmost x of a lit pixel in the band (by default, one not black), or -1.</summary>
        public (int Left, int Right) Extent(int top, int bottom, Func<Color, bool> lit = null)
        {
            int left = -1, right = -1;
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < 1024; x++)
                    if (lit == null ? this[x, y] != Color.Black : lit(this[x, y]))
                    {
                        if (left < 0 || x < left) left = x;
                        if (x > right) right = x;
                    }
            return (left, right);
        }
    }
}
