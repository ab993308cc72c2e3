/*
 * Exercises the framework's keyed stores, sound and music managers, stopwatch, resolution setting,
 * maths helpers, frame stepping and value structures. Parts that touch the graphics device, audio,
 * media player or mouse run inside Host.Run and reach the running game through Host.Game. Pure
 * calculations are asserted directly, often with a worked set of numbers whose expected results
 * show the rounding and component rules.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using GameFramework.Animation.Work;
using GameFramework.Structures;
using Xunit;

namespace GameFramework.Tests
{
    public class LibraryTests
    {
        static SoundEffect Silence(int seconds)
        {
            // SoundEffect takes 16-bit PCM, two bytes per sample, so seconds * 44100 bytes at
            // 22050 samples per second in mono lasts exactly that many seconds, and zero bytes are
            // silence.
            return new SoundEffect(new byte[seconds * 44100], 22050, AudioChannels.Mono);
        }

        [Fact]
        public void KeyedStoresCallTheActionWithTheItemOrTheItemUnderTheKey()
        {
            List<object> seen = new List<object>();
            Manager<int> manager = new Manager<int> { ["a"] = 1 };
            // A string key hands the action the item stored under it, here 1.
            manager.DoAction("a", item => { seen.Add(item); return null; });
            // An item passed directly reaches the action unchanged, so 2 is recorded without any
            // lookup.
            manager.DoAction(2, item => { seen.Add(item); return null; });
            Data<int, string> data = new Data<int, string> { [3] = "c" };
            data.DoAction(3, item => { seen.Add(item); return null; });
            // The typed managers accept null entries and still call the action for their key, so
            // these markers record the order of the calls.
            new TextureManager { ["t"] = null }.DoAction("t", item => { seen.Add("texture"); return null; });
            new FontManager { ["f"] = null }.DoAction("f", item => { seen.Add("font"); return null; });
            new ModelManager { ["m"] = null }.DoAction("m", item => { seen.Add("model"); return null; });
            new MusicManager { ["s"] = null }.DoAction("s", item => { seen.Add("song"); return null; });
            Assert.Equal(new object[] { 1, 2, "c", "texture", "font", "model", "song" }, seen);
            // A missing key surfaces as KeyNotFoundException rather than being ignored.
            Assert.Throws<KeyNotFoundException>(() => manager.DoAction("b", item => null));

            Host.Run(() =>
            {
                MusicManager music = new MusicManager();
                // SetVolume is expected to write through to the global MediaPlayer.Volume and keep
                // the same value on the manager.
                music.SetVolume(0.3f);
                Assert.Equal(0.3f, MediaPlayer.Volume);
                Assert.Equal(0.3f, music.Volume);
            });
        }

        [Fact]
        public void StopwatchCountsMillisecondsSinceConstructionOrReset()
        {
            GameTime time = new GameTime();
            Thread.Sleep(120);
            // After a 120 ms sleep the count must be at least 110; the upper bound of 1000 leaves
            // room for a slow scheduler.
            Assert.InRange(time.GetTicks(), 110, 1000);
            time.Reset();
            // Reset restarts the count, so it reads close to zero straight afterwards.
            Assert.InRange(time.GetTicks(), 0, 60);
        }

        [Fact]
        public void SetResolutionResizesTheRunningGameAndSetsFullScreen()
        {
            Host.Run(() =>
            {
                GraphicsDeviceManager graphics = Host.Game.Graphics;
                // SetResolution takes the GraphicsDeviceManager by ref, so the reference is copied
                // into a local first; the back buffer must then match the requested size.
                GameSettings.SetResolution(ref graphics, 800, 600);
                Assert.Equal(800, Host.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(600, Host.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                GameSettings.SetResolution(ref graphics, 1024, 768, true);
                Assert.True(Host.Game.GraphicsDevice.PresentationParameters.IsFullScreen);
                // Leaving full screen keeps the 1024 width from the call before.
                GameSettings.SetResolution(ref graphics, 1024, 768, false);
                Assert.False(Host.Game.GraphicsDevice.PresentationParameters.IsFullScreen);
                Assert.Equal(1024, Host.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            });
        }

        [Fact]
        public void PercentAndValueAreInverse()
        {
            // 25 of 200 is 12.5 percent, and 12.5 percent of 200 gives back 25.
            Assert.Equal(12.5f, MathService.GetPercent(25, 200));
            Assert.Equal(25f, MathService.GetValue(12.5f, 200));
        }

        [Fact]
        public void GridMousePositionIsTheCellUnderThePointerAndThrowsOffTheGrid()
        {
            Rectangle grid = new Rectangle(100, 100, 400, 200);
            Host.MoveMouse(350, 250);
            // The 400x200 grid in 4 columns and 2 rows has 100x100 cells; the pointer at (350,
            // 250) is (250, 150) into the grid, so the result is fractional cell coordinates (2.5,
            // 1.5) rather than whole cell indexes.
            Assert.Equal(new Vector2(2.5f, 1.5f), Host.Run(() => MathService.GetGridMousePosition(grid, 4, 2)));
            Host.MoveMouse(50, 250);
            // Assert.Throws matches the exact type, so a plain Exception is expected once the
            // pointer is left of the grid.
            Assert.Throws<Exception>(() => Host.Run(() => MathService.GetGridMousePosition(grid, 4, 2)));
        }

        [Fact]
        public void EffectSoundManagerSetsTheVolumeAndPausesResumesAndStopsItsInstances()
        {
            Host.Run(() =>
            {
                EffectSoundManager manager = new EffectSoundManager();
                // Ten seconds of silence is long enough that the first instance cannot finish
                // playing while its states are checked.
                manager.Add(Silence(10), Silence(10));
                manager.SetVolume(0.5f);
                // The volume is applied to the instances, checked here on the second one.
                Assert.Equal(0.5f, manager[1].Volume);
                manager[0].Play();
                manager.PauseAll();
                Assert.Equal(SoundState.Paused, manager[0].State);
                manager.ResumeAll();
                Assert.Equal(SoundState.Playing, manager[0].State);
                // ResumeAll resumes only what was paused; the second instance, never played, stays
                // Stopped.
                Assert.Equal(SoundState.Stopped, manager[1].State);
                manager.StopAll();
                Assert.Equal(SoundState.Stopped, manager[0].State);
            });
        }

        [Fact]
        public void RemovingAnInstanceRemovesItsEffect()
        {
            Host.Run(() =>
            {
                SoundEffect a = Silence(1), b = Silence(1), c = Silence(1);
                EffectSoundManager manager = new EffectSoundManager(3);
                manager.Add(a, b, c);
                // Removing an instance drops its effect too, so effect indexes stay in step with
                // instances: after index 0 goes, GetEffect(0) is b.
                manager.RemoveAt(0);
                Assert.Same(b, manager.GetEffect(0));
                // Removing by instance behaves the same, leaving c at index 0 and one entry in
                // all.
                manager.Remove(manager[0]);
                Assert.Same(c, manager.GetEffect(0));
                Assert.Equal(1, manager.Count);
            });
        }

        [Fact]
        public void FrameAnimeCountStepsFromStartTowardsEnd()
        {
            // Each step is (end - start) / count: (10 - 0) / 5 = 2 and (-1 - 4) / 5 = -1, added to
            // start for i from 0 to 4, so the end point itself is not produced.
            Assert.Equal(new[] { new Vector2(0, 4), new Vector2(2, 3), new Vector2(4, 2), new Vector2(6, 1), new Vector2(8, 0) },
                         FrameAnimeCount.GetAnimeVector(new Vector2(0, 4), new Vector2(10, -1), 5));
            Assert.Equal(new[] { 0f, 5f }, FrameAnimeCount.GetAnimeFloat(-5, 10, 2));
        }

        [Fact]
        public void StructuresComputeComponentWiseAndConvert()
        {
            Position position = new Position(1, 2, 3, 4);
            // Operators work component by component on the four-component value.
            Assert.Equal(new Vector4(11, 22, 33, 44), (position + new Position(10, 20, 30, 40)).Value);
            // A Vector2 operand gives zero in z and w: 1 - 1 = 0, 2 - 1 = 1, then 0 and 0.
            Assert.Equal(new Vector4(0, 1, 0, 0), (position - new Vector2(1, 1)).Value);
            // A Vector3 operand likewise leaves w at zero.
            Assert.Equal(new Vector4(2, 4, 6, 0), (position * new Vector3(2, 2, 2)).Value);
            Assert.Equal(new Vector4(0.5f, 1, 1.5f, 2), (position / new Vector4(2, 2, 2, 2)).Value);
            // Conversion truncates toward zero: 2.7 becomes 2 and -1.2 becomes -1, not -2; ToSize
            // does the same with 3.9 and -3.9.
            Assert.Equal(new Point(2, -1), new Position(2.7f, -1.2f).ToPoint());
            Assert.Equal(new Vector2(3, -3), new Position(3.9f, -3.9f).ToSize().Value);

            Size size = new Size(10, 7);
            // Size division is whole-number: 10 / 3 = 3 and 7 / 2 = 3, and a zero divisor throws
            // DivideByZeroException.
            Assert.Equal(new Vector2(3, 3), (size / new Size(3, 2)).Value);
            Assert.Equal(new Vector2(30, 21), (size * 3).Value);
            // Subtraction may go negative: 5 - 8 = -3.
            Assert.Equal(new Vector2(-3, 3), (new Size(5, 5) - new Size(8, 2)).Value);
            Assert.Throws<DivideByZeroException>(() => size / new Size(0, 1));

            Assert.Equal(new Vector2(3, 8), (new Damage(2, 5) + new Damage(1, 3)).Value);
            Assert.Equal(new Vector2(2, 0), (new Damage(2, 5) - new Damage(0, 5)).Value);
            // Multiplying by Damage(2) scales both components by 2: (2 * 2, 5 * 2) = (4, 10).
            Assert.Equal(new Vector2(4, 10), (new Damage(2, 5) * new Damage(2)).Value);
        }
    }
}
