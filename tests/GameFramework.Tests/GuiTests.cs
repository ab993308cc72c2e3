using Microsoft.Xna.Framework;
using GameFramework.GUI;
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

            Host.Xdo("mousedown 1");
            Host.Run(() => button.Update());
            Host.Xdo("mouseup 1");
            Host.Run(() => button.Update());
            Assert.Equal(1, clicks);

            Host.MoveMouse(50, 50);
            Host.Run(() => button.Update());
            Assert.Equal(Color.Red, Host.Draw(sb => button.Draw(sb, Host.Game.Font, Color.White))[210, 205]);
        }
    }
}
