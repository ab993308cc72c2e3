/*
 * Exercises GameFramework's GUI, input, inventory, map, loading bar and animation classes against
 * a live game. Anything that needs the graphics device or reads input runs on the game thread
 * through Host.Run. Real mouse and keyboard events are injected with xdotool through Host.Xdo and
 * Host.MoveMouse, and results are checked by sampling pixels from Host.Draw. Each input step is
 * followed by an Update call, so the class under test sees one frame's state, and several checks
 * depend on the exact number of those Updates.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameFramework.Animation;
using GameFramework.GameComponents;
using GameFramework.GUI;
using GameFramework.Interface;
using GameFramework.Structures;
using Xunit;

namespace GameFramework.Tests
{
    public class GuiTests
    {
        [Fact]
        public void ButtonOverShowsItsOverTextureWhileHoveredAndClicksOnReleaseOverIt()
        {
            ButtonOver button = null;
            int clicks = 0;
            Host.Run(() =>
            {
                button = new ButtonOver(Host.Texture(100, 40, Color.Red), Host.Texture(100, 40, Color.Blue), Vector2.Zero, "");
                button.SetPosition(new Vector2(200, 200));
                button.Click += (sender, e) => clicks++;
            });
            Host.MoveMouse(250, 220);
            Host.Run(() => button.Update());
            Assert.Equal(Color.Blue, Host.Draw(sb => button.Draw(sb, Host.Game.Font, Color.White))[210, 205]);

            // A press, then a release with the pointer still over the button: the click comes on
            // the release Update, exactly once.
            Host.Xdo("mousedown 1");
            Host.Run(() => button.Update());
            Host.Xdo("mouseup 1");
            Host.Run(() => button.Update());
            Assert.Equal(1, clicks);

            // At (50, 50) the pointer is outside, so the normal red texture returns.
            Host.MoveMouse(50, 50);
            Host.Run(() => button.Update());
            Assert.Equal(Color.Red, Host.Draw(sb => button.Draw(sb, Host.Game.Font, Color.White))[210, 205]);
        }

        [Fact]
        public void ButtonClicksOnReleaseOverItAndShowsItsPressedLookOnlyWhilePressedOverIt()
        {
            Button button = null;
            int clicks = 0;
            Host.Run(() =>
            {
                button = new Button(Host.Texture(100, 40, Color.Red), Host.Texture(100, 40, Color.Blue), new Vector2(200, 200), "Play");
                button.Click += (sender, e) => clicks++;
            });
            Color Look() => Host.Draw(sb => button.Draw(sb, Host.Game.Font, Color.White))[203, 203];

            Host.MoveMouse(250, 220);
            Host.Xdo("mousedown 1");
            Host.Run(() => button.Update());
            Assert.Equal(Color.Blue, Look());
            Host.Xdo("mouseup 1");
            Host.Run(() => button.Update());
            Assert.Equal(1, clicks);
            Assert.Equal(Color.Red, Look());

            // Pressing over the button and moving out before the release gives no click and the
            // normal look.
            Host.Xdo("mousedown 1");
            Host.Run(() => button.Update());
            Host.MoveMouse(50, 50);
            Host.Run(() => button.Update());
            Assert.Equal(Color.Red, Look());
            Host.Xdo("mouseup 1");
            Host.Run(() => button.Update());
            Assert.Equal(1, clicks);
            Assert.Equal(Color.Red, Look());

            (int left, int right) = Host.Draw(sb => button.Draw(sb, Host.Game.Font, Color.White)).Extent(200, 240, c => c.G > 100);
            // Only the white Play text has green above 100, since the red and blue textures and
            // the black clear colour have none. left + right near 500 puts the text's midpoint
            // near 250, the centre of the button from 200 to 300.
            Assert.InRange(left + right, 496, 504);
        }

        [Fact]
        public void KeyboardManagerGivesTheKeysPressedNow()
        {
            KeyboardManager keyboard = Host.Run(() => new KeyboardManager(Host.Game));
            // Focuses the window titled Host, the title set in LoadContent, so the key events
            // reach the game.
            Host.Xdo("search --name ^Host$ windowfocus --sync");
            Host.Xdo("keydown a");
            Host.Run(() =>
            {
                keyboard.Update(new Microsoft.Xna.Framework.GameTime());
                keyboard.Update(new Microsoft.Xna.Framework.GameTime());
            });
            Assert.Equal(new[] { Keys.A }, keyboard.GetKeys());
            Host.Xdo("keyup a");
            Host.Run(() => keyboard.Update(new Microsoft.Xna.Framework.GameTime()));
            Assert.Empty(keyboard.GetKeys());
        }

        [Fact]
        public void CursorDrawsItsTextureAtTheMouse()
        {
            Cursor cursor = Host.Run(() => new Cursor(Host.Texture(4, 4, Color.Red)));
            Host.MoveMouse(300, 200);
            Host.Run(() => cursor.Update());
            Picture picture = Host.Draw(sb => cursor.Draw(sb));
            Assert.Equal(Color.Red, picture[301, 201]);
            Assert.Equal(Color.Black, picture[299, 199]);
        }

        [Fact]
        public void InventorySlotsRaiseMouseAndChangeEvents()
        {
            List<string> events = new List<string>();
            Rectangle cell = new Rectangle(100, 100, 50, 50);
            Interface.Slot slot = new Interface.Slot(cell, SlotType.Inventory);
            Slot<string> typed = new Slot<string>(cell, SlotType.Inventory);
            SlotCollection<int> slots = new SlotCollection<int> { [0] = slot };
            SlotCollection<int, string> typedSlots = new SlotCollection<int, string> { [0] = typed };
            slot.MouseOver += (sender, e) => events.Add("over");
            slot.LeftClick += (sender, e) => events.Add("click");
            slot.LeftClickPressNoRelease += (sender, e) => events.Add("held");
            slot.LeftRelease += (sender, e) => events.Add("up");
            typed.LeftClick += (sender, e) => events.Add("typed click");
            typed.ItemChange += (sender, e) => events.Add("item");
            void Update() => Host.Run(() => { slots[0].Update(); typedSlots[0].Update(); });

            Host.MoveMouse(120, 120);
            Update();
            // Before Enable is set, the plain slot raises nothing.
            Assert.Empty(events);
            slot.Enable = true;
            Update();
            // Hovering with the button up raises over, then up.
            Assert.Equal(new[] { "over", "up" }, events);
            events.Clear();
            Host.Xdo("mousedown 1");
            Update();
            Update();
            // Two Updates with the button held give over twice and held once, after both overs.
            Assert.Equal(new[] { "over", "over", "held" }, events);
            events.Clear();
            Host.Xdo("mouseup 1");
            Update();
            // On release, the plain slot raises over, click and up, then the typed slot raises its
            // click. The typed click comes last because the local Update runs the plain slot
            // first.
            Assert.Equal(new[] { "over", "click", "up", "typed click" }, events);
            events.Clear();

            // Setting the same item twice raises ItemChange only once.
            typed.Item = "sword";
            typed.Item = "sword";
            Assert.Equal(new[] { "item" }, events);
        }

        [Fact]
        public void MapRaisesOverWhileHoveredAndClickWhilePressedWithTheAreaName()
        {
            List<string> events = new List<string>();
            Map map = new Map();
            MapArea area = new MapArea { new Rectangle(0, 0, 50, 50) };
            area.Position = new Vector2(100, 100);
            area.InitializePositions();
            map.Items["town"] = area;
            map.OverOnMap += (sender, e) => events.Add("over " + e.DestinationName);
            map.ClikOnMap += (sender, e) => events.Add("click " + e.DestinationName);

            Host.MoveMouse(120, 120);
            Host.Run(() => map.Update());
            Host.Xdo("mousedown 1");
            Host.Run(() => map.Update());
            Host.Xdo("mouseup 1");
            Host.MoveMouse(20, 20);
            Host.Run(() => map.Update());
            // One over while hovered, one click on the pressed frame, and nothing after a release
            // away from the area; each event carries the key the area was stored under.
            Assert.Equal(new[] { "over town", "click town" }, events);
        }

        [Fact]
        public void LoadingBarFillsToTheClampedPercentOverItsBackground()
        {
            LoadingWindow window = Host.Run(() => new LoadingWindow(Host.Texture(8, 8, Color.Gray), Host.Texture(200, 20, Color.Blue),
                                                                    Host.Texture(200, 20, Color.Red), new Vector2(100, 400), new Vector2(100, 400)));
            window.PercentValue = 37;
            Assert.Equal(200, window.MaxValue);
            Picture picture = Host.Draw(sb => window.Draw(sb));
            Assert.Equal(Color.Gray, picture[2, 2]);
            Assert.Equal(Color.Red, picture[173, 410]);
            Assert.Equal(Color.Blue, picture[174, 410]);
            // 150 is stored as 100, and the fill then reaches the bar's last column: 100 + 200 - 1
            // = 299.
            window.PercentValue = 150;
            Assert.Equal(100, window.PercentValue);
            Assert.Equal(Color.Red, Host.Draw(sb => window.Draw(sb))[299, 410]);
        }

        [Fact]
        public void Animation2DStepsAfterItsDelayLoopingOrStoppingAndDrawsTheCurrentFrame()
        {
            TextureManager textures = Host.Run(() => new TextureManager { ["a"] = Host.Texture(4, 4, Color.Red), ["b"] = Host.Texture(4, 4, Color.Blue) });
            Color Frame(Animation2D animation) => Host.Draw(sb => animation.Draw(sb, new Vector2(10, 10), textures))[11, 11];
            void Step(Animation2D animation)
            {
                System.Threading.Thread.Sleep(40);
                animation.Update();
            }

            Animation2D looping = new Animation2D(30, true, "a", "b");
            // Before Start, a step does not advance; right after Start, an Update without waiting
            // keeps the first frame.
            Step(looping);
            Assert.Equal(Color.Red, Frame(looping));
            looping.Start();
            looping.Update();
            Assert.Equal(Color.Red, Frame(looping));
            // Each later step advances one frame, and the looping animation wraps from b back to
            // a.
            Step(looping);
            Assert.Equal(Color.Blue, Frame(looping));
            Step(looping);
            Assert.Equal(Color.Red, Frame(looping));

            // Without looping, three steps are expected to end on the first frame, and Start
            // followed by one step shows the second frame again.
            Animation2D once = new Animation2D(30, false, "a", "b");
            once.Start();
            Step(once);
            Step(once);
            Step(once);
            Assert.Equal(Color.Red, Frame(once));
            once.Start();
            Step(once);
            Assert.Equal(Color.Blue, Frame(once));
        }
    }
}
