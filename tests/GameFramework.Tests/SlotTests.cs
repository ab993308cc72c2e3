using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GameFramework.Slot;
using Xunit;

namespace GameFramework.Tests
{
    public class SlotTests
    {
        static readonly ItemType[] Symbols = { ItemType.Seven, ItemType.Pear, ItemType.Strawbery, ItemType.Melon, ItemType.Banana,
                                               ItemType.Orange, ItemType.Plum, ItemType.Lemon, ItemType.Cherry };

        /// <summary>Boxes, bet and effects as the game sets them, with the given credit and bank counted in.</summary>
        static void Machine(int cash, int bank)
        {
            Texture2D box = Host.Texture(160, 48, Color.Gray);
            SlotAttributes.SlotEffectManager = new EffectSoundManager();
            for (int i = 0; i < 3; i++)
                SlotAttributes.SlotEffectManager.Add(new SoundEffect(new byte[4410], 22050, AudioChannels.Mono));
            SlotAttributes.CashBox = new SlotCashBox(box, new Vector2(0, 700));
            SlotAttributes.BankCashBox = new SlotCashBox(box, new Vector2(200, 700));
            SlotAttributes.BetCashBox = new SlotBetCashBox(box, new Vector2(400, 700), 10);
            SlotAttributes.LineCollection = new SlotLineCollection();
            SlotAttributes.SlotWinTable = new SlotWinTable(9);
            for (int i = 0; i < 9; i++)
                SlotAttributes.SlotWinTable.Add(new SlotWinTableItem(Host.Game.Font, Host.Game.Font, 0, 0, new Vector2(0, i * 40)));
            SlotAttributes.Bet = 10;
            SlotAttributes.ActiveSpin = false;
            if (cash > 0)
                SlotAttributes.CashBox.AddCash(cash);
            if (bank > 0)
                SlotAttributes.BankCashBox.AddCash(bank);
            while (!SlotAttributes.WinCashDown || SlotAttributes.CashBox.Cash != cash || SlotAttributes.BankCashBox.Cash != bank)
            {
                SlotAttributes.CashBox.Update();
                SlotAttributes.BankCashBox.Update();
            }
        }

        /// <summary>A reel of the nine symbols in a 3x3 window at (0, 0), each item one item height above the next.</summary>
        static SlotColumn Reel(ColumnType type)
        {
            SlotAttributes.Display = new Rectangle(0, 0, 384, 384);
            SlotAttributes.Speed = 16;
            SlotAttributes.Rotate = 1;
            SlotColumn column = new SlotColumn(9, type);
            for (int i = 0; i < 9; i++)
                column.Add(new SlotItem(null, new Vector2(0, 384 - (9 - i) * 128), Symbols[i]));
            column.InitializePistion((int)type * 128, 1);
            return column;
        }

        [Fact]
        public void ReelSpinsOneItemHeightWrapsTheBottomItemAboveTheTopAndStops()
        {
            SlotAttributes.MachineReels = ColumnType.Three;
            SlotAttributes.CheckColumn = false;
            SlotColumn first = Reel(ColumnType.One);
            first.StartRotate();
            for (int i = 0; i < 20; i++)
                first.Update();
            Assert.False(SlotAttributes.CheckColumn);

            SlotColumn column = Reel(ColumnType.Three);
            column.StartRotate();
            for (int i = 0; i < 20; i++)
                column.Update();

            Assert.Equal(-768f, column[8].Y);
            Assert.Equal(column[0].Y - 128, column[8].Y);
            Assert.Equal(384f - 128, column[7].Y);
            Assert.True(SlotAttributes.CheckColumn);
        }

        [Fact]
        public void RandomStartsShowOtherSymbolsInTheSamePlacesAndKeepTheRing()
        {
            SlotColumn[] reels = { Reel(ColumnType.One), Reel(ColumnType.Two), Reel(ColumnType.Three) };
            SlotAttributes.Column1 = reels[0];
            SlotAttributes.Column2 = reels[1];
            SlotAttributes.Column3 = reels[2];
            SlotAttributes.InitializeRandomColumsPosition(1, 9, 3);

            foreach (SlotColumn reel in reels)
            {
                List<SlotItem> items = Enumerable.Range(0, 9).Select(i => reel[i]).ToList();
                Assert.Equal(Enumerable.Range(0, 9).Select(i => 384f - (9 - i) * 128), items.Select(item => item.Y));
                int first = System.Array.IndexOf(Symbols, items[0].ItemType);
                Assert.NotEqual(0, first);
                Assert.Equal(Enumerable.Range(0, 9).Select(i => Symbols[(first + i) % 9]), items.Select(item => item.ItemType));
            }
        }

        [Fact]
        public void NoSpinWhileALineIsOnShow()
        {
            Host.Run(() =>
            {
                Machine(1000, 0);
                SlotAttributes.ActiveSpin = true;
                Assert.True(SlotAttributes.CheckIfSpin());

                SlotLine line = new SlotLine(null, Vector2.Zero, LineType.L123);
                SlotAttributes.LineCollection.Add(line);
                line.Enable = true;
                Assert.False(SlotAttributes.CheckIfSpin());
                line.Enable = false;
                Assert.True(SlotAttributes.CheckIfSpin());
            });
        }

        [Fact]
        public void WinTableRowDrawsItsAmountThenItsSGCentredOnItsColumn()
        {
            SlotWinTable table = null;
            SpriteFont font = null;
            Host.Run(() =>
            {
                font = Host.Game.Font;
                table = new SlotWinTable(2);
                table.Add(new SlotWinTableItem(font, font, 1200, 3, new Vector2(0, 100)), new SlotWinTableItem(font, font, 20, 0, new Vector2(832, 300)));
                table.Update();
            });
            Picture picture = Host.Draw(sb => table.Draw(sb));

            float width = font.MeasureString("1200").X + font.MeasureString(" + 3SG").X;
            (int left, int right) = picture.Extent(100, 140);
            Assert.InRange(left, 96 - width / 2 - 2, 96 - width / 2 + 4);
            Assert.InRange(right, 96 + width / 2 - 6, 96 + width / 2 + 2);
            Assert.True(picture[(int)table[0].Position2.X, 100, 1024, 140].Count(c => c.G == 0 && c.R > 100) > 20);
            Assert.DoesNotContain(picture[0, 100, (int)table[0].Position2.X, 140], c => c.G == 0 && c.R > 100);
            width = font.MeasureString("20").X + font.MeasureString(" + 0SG").X;
            Assert.InRange(picture.Extent(300, 340).Left, 928 - width / 2 - 2, 928 - width / 2 + 4);
            Assert.DoesNotContain(picture[0, 300, 1024, 340], c => c.G == 0 && c.R > 100);
        }
    }
}
