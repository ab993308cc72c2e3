/*
 * Drives the slot machine's reels, line checks, payouts, cash boxes, bet and spin rules and its
 * drawn windows, mostly through the static SlotAttributes state. Because that state is shared,
 * Machine, Reel and Window set the static fields a test reads before it acts. Work that needs the
 * graphics device runs in Host.Run. Drawing is captured with Host.Draw and checked by the colours
 * of pixels and by the left and right edges of lit pixels in a band of rows. Money is in whole
 * cents, so the cap of 999999 is 9999.99.
 */
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameFramework.GUI;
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
            SlotAttributes.Resolution = new Rectangle(0, 0, 1024, 768);
            // Each sound is 4410 bytes, a tenth of a second of 16-bit mono silence at 22050
            // samples per second; the cash-box checks expect index 2 to play while counting.
            SlotAttributes.SlotEffectManager = new EffectSoundManager();
            for (int i = 0; i < 3; i++)
                SlotAttributes.SlotEffectManager.Add(new SoundEffect(new byte[4410], 22050, AudioChannels.Mono));
            SlotAttributes.CashBox = new SlotCashBox(box, new Vector2(0, 700));
            SlotAttributes.BankCashBox = new SlotCashBox(box, new Vector2(200, 700));
            SlotAttributes.BetCashBox = new SlotBetCashBox(box, new Vector2(400, 700), 10);
            SlotAttributes.LineCollection = new SlotLineCollection();
            // The nine rows start with zero amounts and zero SG, 40 pixels apart; the SetBet
            // checks read them back after a bet change.
            SlotAttributes.SlotWinTable = new SlotWinTable(9);
            for (int i = 0; i < 9; i++)
                SlotAttributes.SlotWinTable.Add(new SlotWinTableItem(Host.Game.Font, Host.Game.Font, 0, 0, new Vector2(0, i * 40)));
            // Bet 10 and no active spin are the resting state that every check starts from.
            SlotAttributes.Bet = 10;
            SlotAttributes.ActiveSpin = false;
            // AddCash only starts a count, and Cash rises over later Update calls.
            if (cash > 0)
                SlotAttributes.CashBox.AddCash(cash);
            if (bank > 0)
                SlotAttributes.BankCashBox.AddCash(bank);
            // Updating until both boxes hold their targets and the count has finished gives each
            // test settled balances with WinCashDown true.
            while (!SlotAttributes.WinCashDown || SlotAttributes.CashBox.Cash != cash || SlotAttributes.BankCashBox.Cash != bank)
            {
                SlotAttributes.CashBox.Update();
                SlotAttributes.BankCashBox.Update();
            }
        }

        /// <summary>A reel of the nine symbols in a 3x3 window at (0, 0), each item one item height above the next.</summary>
        static SlotColumn Reel(ColumnType type)
        {
            // The window is three items of 128 pixels high.
            SlotAttributes.Display = new Rectangle(0, 0, 384, 384);
            SlotAttributes.Speed = 16;
            SlotAttributes.Rotate = 1;
            SlotColumn column = new SlotColumn(9, type);
            // Item i starts at 384 - (9 - i) * 128, so item 0 is at -768 and item 8 at 256; items
            // 6, 7 and 8 fill the window and the rest stack above it.
            for (int i = 0; i < 9; i++)
                column.Add(new SlotItem(null, new Vector2(0, 384 - (9 - i) * 128), Symbols[i]));
            column.InitializePistion((int)type * 128, 1);
            return column;
        }

        /// <summary>Three reels whose 3x3 window shows the rows given as letters, A the first symbol.</summary>
        static void Window(string rows)
        {
            SlotAttributes.Display = new Rectangle(0, 0, 384, 384);
            SlotAttributes.IDS = new int[9];
            string[] row = rows.Split(' ');
            SlotColumn[] reels = new SlotColumn[3];
            // Each reel holds only the three visible items: row r of the string gives item r at y
            // = r * 128, and character c picks the symbol for reel c, so "AAA BCD EFG" puts Seven
            // across the top row.
            for (int c = 0; c < 3; c++)
            {
                reels[c] = new SlotColumn(3, (ColumnType)c);
                for (int r = 0; r < 3; r++)
                    reels[c].Add(new SlotItem(null, new Vector2(c * 128, r * 128), Symbols[row[r][c] - 'A']));
            }
            SlotAttributes.Column1 = reels[0];
            SlotAttributes.Column2 = reels[1];
            SlotAttributes.Column3 = reels[2];
        }

        [Fact]
        public void ReelSpinsOneItemHeightWrapsTheBottomItemAboveTheTopAndStops()
        {
            // With three reels only the third reel's stop raises CheckColumn, so the first reel's
            // run must leave it false.
            SlotAttributes.MachineReels = ColumnType.Three;
            SlotAttributes.CheckColumn = false;
            SlotColumn first = Reel(ColumnType.One);
            first.StartRotate();
            // After twenty updates each item has moved exactly 128 pixels, so the reel stops by
            // itself after one item height.
            for (int i = 0; i < 20; i++)
                first.Update();
            Assert.False(SlotAttributes.CheckColumn);

            SlotColumn column = Reel(ColumnType.Three);
            column.StartRotate();
            for (int i = 0; i < 20; i++)
                column.Update();

            // Item 8 went from 256 to the 384 edge and was wrapped to 384 - 9 * 128 = -768, one
            // item above item 0, which moved from -768 to -640; item 7 moved from 128 to 256.
            Assert.Equal(-768f, column[8].Y);
            Assert.Equal(column[0].Y - 128, column[8].Y);
            Assert.Equal(384f - 128, column[7].Y);
            Assert.True(SlotAttributes.CheckColumn);

            // With this reel as Column1, moving item 7 a further 128 to 384 wraps it to -896, one
            // item above item 8 now on top, so a wrap goes above the current top item, not to a
            // fixed place.
            SlotAttributes.Column1 = column;
            column[7].UpdatePosition(128);
            column[7].Update();
            Assert.Equal(-768f - 128, column[7].Y);
        }

        [Fact]
        public void RandomStartsShowOtherSymbolsInTheSamePlacesAndKeepTheRing()
        {
            SlotColumn[] reels = { Reel(ColumnType.One), Reel(ColumnType.Two), Reel(ColumnType.Three) };
            SlotAttributes.Column1 = reels[0];
            SlotAttributes.Column2 = reels[1];
            SlotAttributes.Column3 = reels[2];
            // Afterwards each reel keeps its nine positions and its cyclic order of symbols but
            // starts on a symbol other than Seven.
            SlotAttributes.InitializeRandomColumsPosition(1, 9, 3);

            foreach (SlotColumn reel in reels)
            {
                List<SlotItem> items = Enumerable.Range(0, 9).Select(i => reel[i]).ToList();
                Assert.Equal(Enumerable.Range(0, 9).Select(i => 384f - (9 - i) * 128), items.Select(item => item.Y));
                int first = System.Array.IndexOf(Symbols, items[0].ItemType);
                Assert.NotEqual(0, first);
                // Symbols follow the original order from first, wrapping with modulo 9, so the
                // ring itself is kept.
                Assert.Equal(Enumerable.Range(0, 9).Select(i => Symbols[(first + i) % 9]), items.Select(item => item.ItemType));
            }
        }

        [Theory]
        [InlineData("AAA BCD EFG", new[] { 1 })]
        [InlineData("BCD AAA EFG", new[] { 2 })]
        [InlineData("BCD EFG AAA", new[] { 3 })]
        [InlineData("ABC DAE FGA", new[] { 4 })]
        [InlineData("BCA DAE AFG", new[] { 5 })]
        [InlineData("AAB CDE FGA", new[] { 6 })]
        [InlineData("AAA AAA AAA", new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28 })]
        public void CheckColumnsRaisesWinLineForEachPatternThatMatches(string rows, int[] lines)
        {
            List<SlotEventArgs> wins = new List<SlotEventArgs>();
            System.EventHandler<SlotEventArgs> handler = (sender, e) => wins.Add(e);
            Window(rows);
            // The handler is attached only around this call, so the static event does not keep
            // collecting wins for later tests.
            SlotAttributes.WinLine += handler;
            SlotAttributes.CheckColumns();
            SlotAttributes.WinLine -= handler;
            // Wins arrive one per matching line, in ascending line order.
            Assert.Equal(lines, wins.Select(e => e.Line));
            Assert.All(wins, e => Assert.Equal(ItemType.Seven, e.Type));
        }

        /// <summary>
        /// At a last bet of 30 the table gives each symbol a cash amount and an SG count.
        /// </summary>
        [Theory]
        [InlineData(ItemType.Seven, 1500, 5)]
        [InlineData(ItemType.Pear, 1500, 3)]
        [InlineData(ItemType.Strawbery, 1200, 1)]
        [InlineData(ItemType.Melon, 940, 0)]
        [InlineData(ItemType.Banana, 480, 0)]
        [InlineData(ItemType.Orange, 60, 0)]
        [InlineData(ItemType.Plum, 60, 0)]
        [InlineData(ItemType.Lemon, 60, 0)]
        [InlineData(ItemType.Cherry, 60, 0)]
        public void WinLinePaysFromTheTableAtTheLastBetAndAnUnlistedBetKeepsTheValue(ItemType type, int cash, int sg)
        {
            SlotAttributes.LastBet = 30;
            // The pay comes from the table at LastBet, since Bet is not set here.
            SlotCash pay = new SlotEventArgs(type, 1).GetCash();
            Assert.Equal((cash, sg), (pay.Cash, pay.SG));
            // The marker values 7 and 8 would change if a bet of 60, absent from the table, wrote
            // anything into the SlotCash.
            SlotCash kept = new SlotCash(7, 8, null, null);
            SlotAttributes.GetCash(type, 60, ref kept);
            Assert.Equal((7, 8), (kept.Cash, kept.SG));
        }

        [Fact]
        public void CashBoxCountsWinningsInAStepPerUpdateAndDrawsUnitsAndCents()
        {
            SlotCashBox box = null;
            Host.Run(() =>
            {
                Machine(0, 0);
                box = new SlotCashBox(Host.Texture(160, 48, Color.Gray), new Vector2(100, 300));
                // One Update moves the shown amount to 101 of 250 and starts sound 2; WinCashDown
                // stays false until the count reaches 250, which it has after 49 more updates.
                box.AddCash(250);
                box.Update();
                Assert.Equal(101, box.Cash);
                Assert.False(SlotAttributes.WinCashDown);
                Assert.Equal(SoundState.Playing, SlotAttributes.SlotEffectManager[2].State);
                for (int i = 1; i < 50; i++)
                    box.Update();
                Assert.Equal(250, box.Cash);
                Assert.True(SlotAttributes.WinCashDown);
            });
            // The draw happens outside Host.Run, on the box captured from it.
            Picture picture = Host.Draw(sb => box.Draw(sb, Host.Game.Font, Host.Game.Big, Host.Game.Font, "Credit", Color.White));
            // In the box's rows the bright digits end near x 255, and the label in rows 270 to 300
            // starts at the box's left edge of 100.
            Assert.InRange(picture.Extent(300, 360, c => c.R > 200).Right, 250, 260);
            Assert.InRange(picture.Extent(270, 300).Left, 100, 104);
        }

        [Fact]
        public void CashBoxRemoveCashBorrowsAUnitKeepsTwoCentDigitsAndTheBalanceStopsAt9999_99()
        {
            SlotCashBox counted = null, taken = null;
            Host.Run(() =>
            {
                // Machine replaces SlotAttributes.CashBox, so counted keeps the box counted up to
                // 205, while taken is a new box at 230 that RemoveCash brings to 205.
                Machine(205, 0);
                counted = SlotAttributes.CashBox;
                Machine(230, 0);
                taken = SlotAttributes.CashBox;
                taken.RemoveCash(25);
            });
            // 2.05 left by RemoveCash is drawn as the count-up draws it, with "05" for the cents.
            Assert.Equal(Host.Draw(sb => counted.Draw(sb, Host.Game.Font, Host.Game.Big, Host.Game.Font, "", Color.White)).Extent(700, 748, c => c.R > 200),
                         Host.Draw(sb => taken.Draw(sb, Host.Game.Font, Host.Game.Big, Host.Game.Font, "", Color.White)).Extent(700, 748, c => c.R > 200));

            Host.Run(() =>
            {
                Machine(230, 0);
                // In cents, 2.30 - 0.50 borrows a unit for 1.80, and 1.80 - 1.50 leaves 0.30.
                SlotAttributes.CashBox.RemoveCash(50);
                Assert.Equal(180, SlotAttributes.CashBox.Cash);
                SlotAttributes.CashBox.RemoveCash(150);
                Assert.Equal(30, SlotAttributes.CashBox.Cash);
                // Counting 2000000 cents on top of 30 must stop at 999999 and still end with
                // WinCashDown true.
                SlotAttributes.CashBox.AddCash(2000000);
                do
                    SlotAttributes.CashBox.Update();
                while (!SlotAttributes.WinCashDown);
                Assert.Equal(999999, SlotAttributes.CashBox.Cash);
            });
        }

        /// <summary>
        /// A bet of 10 comes from the credit when it has 10, else all from the bank; a bet of 30
        /// takes 10 from the credit and 20 from the bank when the credit has 10, else all 30 from
        /// the bank; if neither covers it, as with 5 and 20, nothing is taken.
        /// </summary>
        [Theory]
        [InlineData(10, 100, 100, 90, 100)]
        [InlineData(10, 5, 100, 5, 90)]
        [InlineData(30, 100, 100, 90, 80)]
        [InlineData(30, 5, 100, 5, 70)]
        [InlineData(30, 5, 20, 5, 20)]
        public void RemoveCashTakesTheStakeFromTheCashAndBankBoxes(int bet, int cash, int bank, int cashAfter, int bankAfter)
        {
            Host.Run(() =>
            {
                Machine(cash, bank);
                SlotAttributes.Bet = bet;
                SlotAttributes.RemoveCash();
                Assert.Equal((cashAfter, bankAfter), (SlotAttributes.CashBox.Cash, SlotAttributes.BankCashBox.Cash));
            });
        }

        [Fact]
        public void SetBetStepsThroughTheBetsRefreshesTheWinTableAndFallsBackTo10()
        {
            Host.Run(() =>
            {
                Machine(1000, 1000);
                List<int> bets = new List<int>();
                // Eleven steps from 10 walk 20 up to 500, wrap back to 10 and go on to 20.
                for (int i = 0; i < 11; i++)
                {
                    SlotAttributes.SetBet();
                    bets.Add(SlotAttributes.Bet);
                }
                Assert.Equal(new[] { 20, 30, 40, 50, 100, 200, 300, 400, 500, 10, 20 }, bets);
                // The win table now holds the amounts for the final bet of 20.
                Assert.Equal((1500, 3), (SlotAttributes.SlotWinTable[0].SlotCash.Cash, SlotAttributes.SlotWinTable[0].SlotCash.SG));
                Assert.Equal(40, SlotAttributes.SlotWinTable[8].SlotCash.Cash);

                // With no bank only a bet of 10 can be staked, so both a step and a preset 20 fall
                // back to 10.
                Machine(1000, 0);
                SlotAttributes.SetBet();
                Assert.Equal(10, SlotAttributes.Bet);
                SlotAttributes.Bet = 20;
                SlotAttributes.SetBet();
                Assert.Equal(10, SlotAttributes.Bet);

                // A bet of 30 takes 10 from the credit and 20 from the bank, so a bank of 10 can't reach it.
                Machine(1000, 10);
                SlotAttributes.SetBet();
                SlotAttributes.SetBet();
                Assert.Equal(10, SlotAttributes.Bet);
            });
        }

        [Fact]
        public void CheckIfSpinNeedsASpaceEdgeOrActiveSpinTheStakeAFinishedCountAndNoLineOn()
        {
            Host.Run(() =>
            {
                Machine(1000, 0);
                SlotAttributes.PrevKeyboardState = new KeyboardState();
                // Space down now but not in the previous state is a fresh press, so a spin may
                // start; holding it gives false.
                SlotAttributes.LastKeyboardState = new KeyboardState(Keys.Space);
                Assert.True(SlotAttributes.CheckIfSpin());
                SlotAttributes.PrevKeyboardState = SlotAttributes.LastKeyboardState;
                Assert.False(SlotAttributes.CheckIfSpin());
                // ActiveSpin set allows a spin without a fresh key press.
                SlotAttributes.ActiveSpin = true;
                Assert.True(SlotAttributes.CheckIfSpin());

                SlotLine line = new SlotLine(null, Vector2.Zero, LineType.L123) { Enable = true };
                SlotAttributes.LineCollection.Add(line);
                // An enabled line blocks the spin even though ActiveSpin is set.
                Assert.False(SlotAttributes.CheckIfSpin());
                line.Enable = false;
                SlotAttributes.WinCashDown = false;
                // A cash count still running, with WinCashDown false, blocks it too.
                Assert.False(SlotAttributes.CheckIfSpin());
                SlotAttributes.WinCashDown = true;
                SlotAttributes.Bet = 30;
                // With 1000 credit and no bank a bet of 30 can't be staked, since 20 of it must
                // come from the bank.
                Assert.False(SlotAttributes.CheckIfSpin());

                Machine(10, 0);
                // Machine resets Bet to 10 and ActiveSpin to false, so ActiveSpin is set again; 10
                // credit covers the bet of 10 exactly.
                SlotAttributes.ActiveSpin = true;
                Assert.True(SlotAttributes.CheckIfSpin());

                Machine(5, 20);
                SlotAttributes.ActiveSpin = true;
                // Credit 5 is short of 10, so the bank's 20 covers a bet of 10 but not one of 30.
                Assert.True(SlotAttributes.CheckIfSpin());
                SlotAttributes.Bet = 30;
                Assert.False(SlotAttributes.CheckIfSpin());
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

            // A row's text is its amount followed by " + 3SG", and the whole width is centred on x
            // 96 for the row at 0; the row at 832 centres on 928, so the centre is the row's X
            // plus 96.
            float width = font.MeasureString("1200").X + font.MeasureString(" + 3SG").X;
            (int left, int right) = picture.Extent(100, 140);
            Assert.InRange(left, 96 - width / 2 - 2, 96 - width / 2 + 4);
            Assert.InRange(right, 96 + width / 2 - 6, 96 + width / 2 + 2);
            // Red text with no green appears only right of Position2.X, so the SG part is drawn in
            // its own colour after the amount.
            Assert.True(picture[(int)table[0].Position2.X, 100, 1024, 140].Count(c => c.G == 0 && c.R > 100) > 20);
            Assert.DoesNotContain(picture[0, 100, (int)table[0].Position2.X, 140], c => c.G == 0 && c.R > 100);
            // The second row's width still counts " + 0SG" for centring, yet no red text appears
            // in its band.
            width = font.MeasureString("20").X + font.MeasureString(" + 0SG").X;
            Assert.InRange(picture.Extent(300, 340).Left, 928 - width / 2 - 2, 928 - width / 2 + 4);
            Assert.DoesNotContain(picture[0, 300, 1024, 340], c => c.G == 0 && c.R > 100);
        }

        [Fact]
        public void RiskWindowBlinksItsPanelsWhileUpdatedAndHighlightsTheResult()
        {
            SlotRiskWindow risk = null;
            Host.Run(() =>
            {
                risk = new SlotRiskWindow(Host.Texture(50, 50, Color.Gray), Host.Texture(50, 50, Color.White), new Vector2(100, 100));
                risk.Update();
            });
            SlotAttributes.RiskMode = RiskMode.Blink;
            Picture Draw() => Host.Draw(sb => risk.Draw(sb, Host.Game.Font));
            Picture picture = Draw();
            // The panels sit at x 100 and 150, and sampling inside each shows whether grey or
            // white is drawn there.
            Assert.Equal((Color.Gray, Color.White), (picture[110, 110], picture[160, 110]));
            // After 150 ms one Update swaps the two panels.
            Thread.Sleep(150);
            risk.Update();
            picture = Draw();
            Assert.Equal((Color.White, Color.Gray), (picture[110, 110], picture[160, 110]));
            // In Win and Lose the blinking gives way to LightBlue on the right or the left panel.
            SlotAttributes.RiskMode = RiskMode.Win;
            picture = Draw();
            Assert.Equal((Color.Gray, Color.LightBlue), (picture[110, 110], picture[160, 110]));
            SlotAttributes.RiskMode = RiskMode.Lose;
            picture = Draw();
            Assert.Equal((Color.LightBlue, Color.Gray), (picture[110, 110], picture[160, 110]));
        }

        [Fact]
        public void SGWindowTurnsItsIconsWhileRotatingAndShowsTheSGCount()
        {
            SlotSGWindow window = Host.Run(() => new SlotSGWindow(Host.Texture(128, 128, Color.Gray), Host.Texture(96, 40, Color.DarkBlue), new Vector2(100, 100),
                                                                  Host.Texture(32, 32, Color.Red), Host.Texture(32, 32, Color.Lime), Host.Texture(32, 32, Color.Blue)));
            SlotAttributes.SG = 5;
            Picture picture = Host.Draw(sb => window.Draw(sb, Host.Game.Font));
            Assert.Equal((Color.Black, Color.DarkBlue), (picture[110, 110], picture[230, 186]));
            SlotAttributes.SG = 0;

            SlotAttributes.SGMode = SGMode.Rotate;
            window.SetText("");
            window.Update();
            // In Rotate mode an Update after 120 ms advances Index by one, wrapping after three
            // icons.
            int first = window.Index;
            Thread.Sleep(120);
            window.Update();
            Assert.Equal((first + 1) % 3, window.Index);
            // The icon drawn at (150, 150) follows Index in the order the icon textures were
            // passed: red, lime, blue.
            Assert.Equal(new[] { Color.Red, Color.Lime, Color.Blue }[window.Index], Host.Draw(sb => window.Draw(sb, Host.Game.Font))[150, 150]);
            SlotAttributes.SGMode = SGMode.Static;
            Thread.Sleep(120);
            // In Static mode Update leaves Index where it was.
            window.Update();
            Assert.Equal((first + 1) % 3, window.Index);
        }

        [Fact]
        public void MenuStacksItsButtonsInTheMiddleOfTheScreen()
        {
            SlotMenu menu = Host.Run(() =>
            {
                SlotAttributes.Resolution = new Rectangle(0, 0, 1024, 768);
                Texture2D button = Host.Texture(100, 50, Color.Red);
                return new SlotMenu(Host.Texture(4, 4, Color.Gray), 2, new ButtonOver(button, button, Vector2.Zero, ""), new ButtonOver(button, button, Vector2.Zero, ""));
            });
            Picture picture = Host.Draw(sb => menu.Draw(sb, Host.Game.Font, Color.White));
            Assert.Equal(Color.Gray, picture[1, 1]);
            // Two 100x50 buttons with an 8-pixel gap span 108 pixels, so centred in 768 they start
            // at y 330 and centred in 1024 at x 462; the first covers x 462 to 561 and y 330 to
            // 379, and the second starts at y 388.
            Assert.Equal((Color.Red, Color.Red, Color.Black), (picture[462, 330], picture[561, 379], picture[461, 330]));
            Assert.Equal((Color.Black, Color.Red), (picture[500, 383], picture[500, 388]));
        }

        [Fact]
        public void OptionsDrawTheirHeadingsCentredWithVolumeRowsKeysAndBackButton()
        {
            SlotOptions options = Host.Run(() =>
            {
                SlotAttributes.Resolution = new Rectangle(0, 0, 1024, 768);
                Texture2D arrow = Host.Texture(40, 40, Color.Red), back = Host.Texture(200, 50, Color.Blue);
                return new SlotOptions(new ButtonOver(back, back, new Vector2(412, 700), ""),
                    new Button(arrow, arrow, new Vector2(380, 96), ""), new Button(arrow, arrow, new Vector2(480, 96), ""),
                    new Button(arrow, arrow, new Vector2(380, 196), ""), new Button(arrow, arrow, new Vector2(480, 196), ""));
            });
            // MusicVolume 7 gives the value drawn between the music arrows.
            options.MusicVolume = 7;
            Picture picture = Host.Draw(sb => options.Draw(sb, Host.Game.Font, Host.Game.Big));
            // The headings in rows 20 and 300 have left + right near 1024, so each is centred on x
            // 512.
            foreach (int top in new[] { 20, 300 })
            {
                (int left, int right) = picture.Extent(top, top + 34);
                Assert.InRange(left + right, 1018, 1030);
            }
            Assert.Equal((Color.Red, Color.Red, Color.Red, Color.Red), (picture[385, 100], picture[485, 100], picture[385, 200], picture[485, 200]));
            // Text between the arrows at y 100 shows the music volume, and the band at y 400 holds
            // the keys text.
            Assert.Contains(picture[442, 100, 470, 125], c => c.G > 100);
            Assert.Contains(picture[432, 400, 500, 425], c => c.G > 100);
            Assert.Equal(Color.Blue, picture[415, 705]);
        }

        [Fact]
        public void CreditsDrawTheirTitleCentredInTheBigFontWithTextBottomLineAndBackButton()
        {
            SlotCredits credits = Host.Run(() =>
            {
                SlotAttributes.Resolution = new Rectangle(0, 0, 1024, 768);
                Texture2D back = Host.Texture(200, 50, Color.Blue);
                return new SlotCredits(new ButtonOver(back, back, new Vector2(412, 700), ""))
                {
                    Text = "Made by us", TextPosition = new Vector2(20, 300), Copyright = "Bottom", CopyrightTextPosition = new Vector2(20, 600)
                };
            });
            Picture picture = Host.Draw(sb => credits.Draw(sb, Host.Game.Font, Host.Game.Big));
            float width = Host.Game.Big.MeasureString("Credits").X;
            (int left, int right) = picture.Extent(20, 54);
            // The lit width matches "Credits" measured in the Big font, so the title uses that
            // font, and left + right near 1024 centres it.
            Assert.InRange(right - left, width - 8, width + 2);
            Assert.InRange(left + right, 1018, 1030);
            Assert.Equal((20, 20), (picture.Extent(300, 320).Left, picture.Extent(600, 620).Left));
            Assert.Equal(Color.Blue, picture[415, 705]);
        }
    }
}
