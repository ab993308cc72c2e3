/*
 * Holds the slot game's shared state in static fields behind plain get/set properties, and
 * implements the game rules that read that state. The state covers the reels, the cash boxes, the
 * current bet, the keyboard and mouse snapshots, the windows and the modes. CheckColumns reads the
 * 3×3 grid of items visible in the first three reels and raises WinLine once for each matching
 * pattern. GetCash maps an item type and bet to a payout, and ChangeWinTableText writes those
 * payouts into SlotWinTable. SetBet steps the bet to the next affordable value, CheckIfSpin
 * decides whether a spin may start, and RemoveCash takes the stake from CashBox and BankCashBox.
 * None of these methods checks for null, so every reel, cash box, table and array it touches must
 * be assigned first.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameFramework;
using GameFramework.GUI;

namespace GameFramework.Slot
{
    /// <summary>
    /// Every member is static, so the whole process shares one game state. No setter validates or
    /// copies its value; callers hand over objects, and later reads return the same reference.
    /// </summary>
    public static class SlotAttributes
    {
        /// <summary>
        /// Filled by CheckColumns with the index, within its reel, of the item shown in each grid
        /// cell. The layout is reel * 3 + row: entries 0–2 belong to Column1, 3–5 to Column2 and
        /// 6–8 to Column3.
        /// </summary>
        private static int[] ids;

        public static bool CheckColumn { get; set; }
        /// <summary>
        /// CheckColumns writes indices 0 to 8 of this array without allocating it, so it must hold
        /// an array of at least nine elements before that call. Entries are never cleared, so a
        /// cell that no item reached in a pass keeps its index from an earlier pass.
        /// </summary>
        public static int[] IDS { get { return ids; } set { ids = value; } }

        private static int line;
        public static int Line { get { return line; } set { line = value; } }

        private static int win;
        public static int Win { get { return win; } set { win = value; } }

        /// <summary>
        /// CheckColumns uses Display.Y as the top edge of the visible reel area. Its three
        /// 128-pixel row bands start there.
        /// </summary>
        public static Rectangle Display
        {
            get { return display; }
            set { display = value; }
        }

        public static Rectangle Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        private static Rectangle display;
        private static Rectangle resolution;
        private static int rotate;
        private static int speed;
        private static int rotateIconA;
        private static int rotateIconB;
        private static int rotateIconC;
        private static int rotateIconD;
        private static int rotateIconE;
        private static int bet;
        private static int sg;
        private static int cash;
        /// <summary>
        /// Keyboard snapshots for edge detection in CheckIfSpin. The caller is expected to store
        /// the previous frame's state in prevKeyState and the current frame's state in
        /// lastKeyState.
        /// </summary>
        private static KeyboardState prevKeyState;
        private static KeyboardState lastKeyState;
        private static SlotGameMode gameMode;
        private static Random rand;
        private static GameTime slotColumnTime;
        private static SlotSGWindow slotSGWindow;
        private static SlotWinTable slotWinTable;
        private static Button slotSpinButton;
        private static Button slotBetButton;

        #region Columns
        private static SlotColumn column1;
        private static SlotColumn column2;
        private static SlotColumn column3;
        private static SlotColumn column4;
        private static SlotColumn column5;
        #endregion

        private static bool activeSpin;
        private static bool activeBet;

        private static SlotBetCashBox betCashBox;
        private static SlotCashBox bankCashBox;
        private static SlotCashBox winCashBox;
        private static SlotCashBox cashBox;

        private static SlotLineCollection lineCollection;
        private static SlotRiskWindow slotRiskWindow;
        private static GameTime riskTime;
        private static RiskMode riskMode;
        private static bool winCashDown;

        private static SGMode sgMode;

        private static int riskingCash;
        private static int riskingSG;

        private static SlotMenu menu;
        private static SlotOptions options;
        private static SlotGameMode lastGameMode;

        private static SlotCredits credits;

        private static EffectSoundManager slotEffectManager;

        private static int lastBet;

        private static MouseState prevMouseState;
        private static MouseState lastMouseState;

        private static bool activeCashBox;
        private static bool activeBankBox;

        private static bool bankTransform;
        private static bool cashTransform;

        private static ColumnType machineReels;

        public static int Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        public static int Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public static int A
        {
            get { return rotateIconA; }
            set { rotateIconA = value; }
        }

        public static int B
        {
            get { return rotateIconB; }
            set { rotateIconB = value; }
        }

        public static int C
        {
            get { return rotateIconC; }
            set { rotateIconC = value; }
        }

        public static int D
        {
            get { return rotateIconD; }
            set { rotateIconD = value; }
        }

        public static int E
        {
            get { return rotateIconE; }
            set { rotateIconE = value; }
        }

        public static int Bet
        {
            get { return bet; }
            set { bet = value; }
        }

        public static int SG
        {
            get { return sg; }
            set { sg = value; }
        }

        public static int Cash
        {
            get { return cash; }
            set { cash = value; }
        }

        public static SlotGameMode GameMode
        {
            get { return gameMode; }
            set { gameMode = value; }
        }

        public static Random RandomNumber
        {
            get { return rand; }
            set { rand = value; }
        }

        public static GameTime SlotColumnTime
        {
            get { return slotColumnTime; }
            set { slotColumnTime = value; }
        }

        public static SlotSGWindow  SlotSGWindow
        {
            get { return slotSGWindow; }
            set { slotSGWindow = value; }
        }

        public static SlotWinTable SlotWinTable
        {
            get { return slotWinTable; }
            set { slotWinTable = value; }
        }

        public static Button SlotSpinButton
        {
            get { return slotSpinButton; }
            set { slotSpinButton = value; }
        }

        public static Button SlotBetButton
        {
            get { return slotBetButton; }
            set { slotBetButton = value; }
        }

        #region Columns
        public static SlotColumn Column1
        {
            get { return column1; }
            set { column1 = value; }
        }

        public static SlotColumn Column2
        {
            get { return column2; }
            set { column2 = value; }
        }

        public static SlotColumn Column3
        {
            get { return column3; }
            set { column3 = value; }
        }

        public static SlotColumn Column4
        {
            get { return column4; }
            set { column4 = value; }
        }

        public static SlotColumn Column5
        {
            get { return column5; }
            set { column5 = value; }
        }
        #endregion

        public static bool ActiveSpin { get { return activeSpin; } set { activeSpin = value; } }
        public static bool ActiveBet { get { return activeBet; } set { activeBet = value; } }

        public static SlotBetCashBox BetCashBox
        {
            get { return betCashBox; }
            set { betCashBox = value; }
        }

        public static SlotCashBox BankCashBox
        {
            get { return bankCashBox; }
            set { bankCashBox = value; }
        }

        public static SlotCashBox WinCashBox
        {
            get { return winCashBox; }
            set { winCashBox = value; }
        }

        public static SlotCashBox CashBox
        {
            get { return cashBox; }
            set { cashBox = value; }
        }

        public static SlotLineCollection LineCollection
        {
            get { return lineCollection; }
            set { lineCollection = value; }
        }

        public static KeyboardState PrevKeyboardState
        {
            get { return prevKeyState; }
            set { prevKeyState = value; }
        }

        public static KeyboardState LastKeyboardState
        {
            get { return lastKeyState; }
            set { lastKeyState = value; }
        }

        public static SlotRiskWindow RiskWindow
        {
            get { return slotRiskWindow; }
            set { slotRiskWindow = value; }
        }

        public static GameTime RiskTime
        { 
            get { return riskTime; }
            set { riskTime = value; }
        }

        public static RiskMode RiskMode
        {
            get { return riskMode; }
            set { riskMode = value; }
        }

        public static bool WinCashDown
        {
            get { return winCashDown; }
            set { winCashDown = value; }
        }

        public static SGMode SGMode
        {
            get { return sgMode; }
            set { sgMode = value; }
        }

        public static int RiskingCash { get { return riskingCash; } set { riskingCash = value; } }
        public static int RiskingSG { get { return riskingSG; } set { riskingSG = value; } }

        public static SlotMenu SlotMenu { get { return menu; } set { menu = value; } }
        public static SlotOptions SlotOptions { get { return options; } set { options = value; } }
        
        public static SlotGameMode LastGameMode
        {
            get { return lastGameMode; }
            set { lastGameMode = value; }
        }

        public static SlotCredits SlotCredits { get { return credits; } set { credits = value; } }

        public static EffectSoundManager SlotEffectManager 
        { 
            get { return slotEffectManager; } 
            set { slotEffectManager = value; } 
        }

        public static int LastBet { get { return lastBet; } set { lastBet = value; } }

        public static MouseState PrevMouseState
        {
            get { return prevMouseState; }
            set { prevMouseState = value; }
        }

        public static MouseState LastMouseState
        {
            get { return lastMouseState; }
            set { lastMouseState = value; }
        }

        public static bool ActiveCashBox { get { return activeCashBox; } set { activeCashBox = value; } }
        public static bool ActiveBankBox { get { return activeBankBox; } set { activeBankBox = value; } }

        public static bool BankTransform { get { return bankTransform; } set { bankTransform = value; } }
        public static bool CashTransform { get { return cashTransform; } set { cashTransform = value; } }

        public static ColumnType MachineReels { get { return machineReels; } set { machineReels = value; } }

        #region  Static Properties
        /// <summary>
        /// Fixed item size of 128 pixels. CheckColumns uses SlotItemWidth as the height of each row
        /// band, which matches SlotItemHeight because both are 128.
        /// </summary>
        public static int SlotItemWidth { get { return 128; } }
        public static int SlotItemHeight { get { return 128; } }
        #endregion

        /// <summary>
        /// Builds a grid from the current Y positions of the items in Column1–Column3, records
        /// which item index fills each cell in IDS, then compares cells along 28 fixed patterns.
        /// For each pattern whose three cells hold the same ItemType, WinLine is raised with that
        /// type and the pattern number. Several patterns can match in one call, so handlers may
        /// receive many events for a single spin result. Column4 and Column5 are not read here.
        /// </summary>
        public static void CheckColumns()
        {
            // Indexed [row, reel]: row 0 is the top band, 2 the bottom, and reel 0 is Column1. A
            // cell that no item falls into keeps default(ItemType), so such cells compare equal to
            // each other in the pattern tests below.
            ItemType[,] items = new ItemType[3, 3];

            // Each item is placed by the band its top Y lies in, with each band half-open at 128
            // pixels. For example, with Display.Y = 100, an item at Y = 240 satisfies 228 <= 240 <
            // 356 and lands in row 1. Items above Display.Y or at or below Display.Y + 384 are
            // ignored. If two items fall in the same band, the later index overwrites the earlier
            // one.
            for (int i = 0; i < column1.Count; i++)
            {
                #region CASE A
                if (column1[i].GetPosition().Y >= Display.Y)
                    if (column1[i].GetPosition().Y < Display.Y + SlotItemWidth)
                    {
                        items[0, 0] = column1[i].ItemType;
                        // Column1 fills IDS[0..2], one entry per row, so IDS[row] holds the item
                        // index for this reel.
                        IDS[0] = i;
                    }
                #endregion
                #region CASE B
                if (column1[i].GetPosition().Y >= Display.Y + SlotItemWidth)
                    if (column1[i].GetPosition().Y < (Display.Y + SlotItemWidth * 2))
                    {
                        items[1, 0] = column1[i].ItemType;
                        IDS[1] = i;
                    }
                #endregion
                #region CASE C
                if (column1[i].GetPosition().Y >= Display.Y + (SlotItemWidth * 2))
                    if (column1[i].GetPosition().Y < Display.Y + (SlotItemWidth * 3))
                    {
                        items[2, 0] = column1[i].ItemType;
                        IDS[2] = i;
                    }
                #endregion
            }

            // The same banding for Column2, written to grid reel 1 and IDS[3..5].
            for (int i = 0; i < column2.Count; i++)
            {
                #region CASE A
                if (column2[i].GetPosition().Y >= Display.Y)
                    if (column2[i].GetPosition().Y < Display.Y + SlotItemWidth)
                    {
                        items[0, 1] = column2[i].ItemType;
                        IDS[3] = i;
                    }
                #endregion
                #region CASE B
                if (column2[i].GetPosition().Y >= Display.Y + SlotItemWidth)
                    if (column2[i].GetPosition().Y < (Display.Y + SlotItemWidth * 2))
                    {
                        items[1, 1] = column2[i].ItemType;
                        IDS[4] = i;
                    }
                #endregion
                #region CASE C
                if (column2[i].GetPosition().Y >= Display.Y + (SlotItemWidth * 2))
                    if (column2[i].GetPosition().Y < Display.Y + (SlotItemWidth * 3))
                    {
                        items[2, 1] = column2[i].ItemType;
                        IDS[5] = i;
                    }
                #endregion
            }

            // The same banding for Column3, written to grid reel 2 and IDS[6..8].
            for (int i = 0; i < column3.Count; i++)
            {
                #region CASE A
                if (column3[i].GetPosition().Y >= Display.Y)
                    if (column3[i].GetPosition().Y < Display.Y + SlotItemWidth)
                    {
                        items[0, 2] = column3[i].ItemType;
                        IDS[6] = i;
                    }
                #endregion
                #region CASE B
                if (column3[i].GetPosition().Y >= Display.Y + SlotItemWidth)
                    if (column3[i].GetPosition().Y < (Display.Y + SlotItemWidth * 2))
                    {
                        items[1, 2] = column3[i].ItemType;
                        IDS[7] = i;
                    }
                #endregion
                #region CASE C
                if (column3[i].GetPosition().Y >= Display.Y + (SlotItemWidth * 2))
                    if (column3[i].GetPosition().Y < Display.Y + (SlotItemWidth * 3))
                    {
                        items[2, 2] = column3[i].ItemType;
                        IDS[8] = i;
                    }
                #endregion
            }

            #region A LINE
            // Patterns 1 to 27 each take one row per reel. Read as (row in reel 0, reel 1, reel
            // 2), they together cover all 27 combinations, from 1 = (0,0,0), 2 = (1,1,1) and 3 =
            // (2,2,2) through the diagonals and zigzags. The event carries the item of the reel-0
            // cell, which equals the other two whenever the test passes.
            if (items[0, 0] == items[0, 1])
                if (items[0, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 1));
            #endregion

            #region B LINE
            if (items[1, 0] == items[1, 1])
                if (items[1, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 2));
            #endregion

            #region C LINE
            if (items[2, 0] == items[2, 1])
                if (items[2, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 3));
            #endregion

            #region X LINE 1
            // Pattern 4 runs top-left to bottom-right, as rows (0,1,2). Pattern 5 is the opposite
            // diagonal, as rows (2,1,0).
            if (items[0, 0] == items[1, 1])
                if (items[1, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 4));
            #endregion

            #region X LINE 2
            if (items[2, 0] == items[1, 1])
                if (items[1, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 5));
            #endregion

            #region NSH
            // The remaining patterns are the mixed row combinations. Pattern 6, for example, is
            // rows (0,0,2): top, top, then bottom in the third reel. Each region name above a test
            // labels it, but the cell indices decide which cells are compared.
            if (items[0, 0] == items[0, 1])
                if (items[0, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 6));
            #endregion

            #region WSN
            if (items[0, 0] == items[2, 1])
                if (items[2, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 7));
            #endregion

            #region E►W
            if (items[2, 0] == items[2, 1])
                if (items[2, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 8));
            #endregion

            #region  S►N
            if (items[2, 0] == items[0, 1])
                if (items[0, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 9));
            #endregion

            #region  NS
            if (items[0, 0] == items[1, 1])
                if (items[1, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 10));
            #endregion

            #region WE►
            if (items[1, 0] == items[1, 1])
                if (items[1, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 11));
            #endregion

            #region WE►
            if (items[1, 0] == items[1, 1])
                if (items[1, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 12));
            #endregion
            
            #region ES
            if (items[2, 0] == items[1, 1])
                if (items[1, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 13));
            #endregion
            
            #region ◄WSE
            if (items[0, 0] == items[0, 1])
                if (items[0, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 14));
            #endregion
            
            #region ◄WSE
            if (items[1, 0] == items[0, 1])
                if (items[0, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 15));
            #endregion

            #region ►EWN
            if (items[1, 0] == items[2, 1])
                if (items[2, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 16));
            #endregion

            #region ES►
            if (items[2, 0] == items[2, 1])
                if (items[2, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 17));
            #endregion

            #region NSW►E
            if (items[0, 0] == items[1, 1])
                if (items[1, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 18));
            #endregion

            #region ►EWN
            if (items[1, 0] == items[0, 1])
                if (items[0, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 19));
            #endregion
            
            #region ES►W
            if (items[1, 0] == items[2, 1])
                if (items[2, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 20));
            #endregion
            
            #region ◄SW
            if (items[2, 0] == items[1, 1])
                if (items[1, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 21));
            #endregion

            #region NW►E
            if (items[0, 0] == items[2, 1])
                if (items[2, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 22));
            #endregion
            
            #region ►EW
            if (items[1, 0] == items[2, 1])
                if (items[2, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 23));
            #endregion
            
            #region NWS►
            if (items[1, 0] == items[0, 1])
                if (items[0, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[1, 0], 24));
            #endregion
            
            #region ◄NEWS
            if (items[2, 0] == items[0, 1])
                if (items[0, 1] == items[1, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 25));
            #endregion

            #region E►S◄N
            if (items[0, 0] == items[2, 1])
                if (items[2, 1] == items[0, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[0, 0], 26));
            #endregion

            #region◄S►N
            if (items[2, 0] == items[0, 1])
                if (items[0, 1] == items[2, 2])
                    if (WinLine != null)
                        WinLine(new object(), new SlotEventArgs(items[2, 0], 27));
            #endregion
            
            #region ASCEND
            // Pattern 28 passes only when the chained comparisons make all nine cells equal. In
            // that case every pattern from 1 to 27 has also passed, so a full screen of one item
            // raises 28 events in total.
            if (items[0, 0] == items[0, 1])
                if (items[0, 1] == items[0, 2])
                    if (items[0, 0] == items[1, 0])
                        if (items[1, 0] == items[1, 1])
                            if (items[1, 1] == items[1, 2])
                                if (items[1, 2] == items[2, 0])
                                    if (items[2, 0] == items[2, 1])
                                        if (items[2, 1] == items[2, 2])
                                            if (WinLine != null)
                                                WinLine(new object(), new SlotEventArgs(items[0, 0], 28));
            #endregion
        }

        /// <summary>
        /// Fills value with the payout for three of an item type at the given bet, chosen by the
        /// integer bet / 10. Because value is passed by ref and only assigned inside matching
        /// branches, an unknown type or a bet / 10 outside {1,2,3,4,5,10,20,30,40,50} leaves the
        /// caller's Cash and SG unchanged.
        /// </summary>
        public static void GetCash(ItemType type, int bet, ref SlotCash value)
        {
            // The nine handled types run from higher to lower payouts. For the higher types Cash
            // caps at 1500, and further bet increases only raise SG.
            switch (type)
            {
                case ItemType.Seven:
                    // Integer division maps the bets SetBet produces (10–50, 100–500) to 1–5 and
                    // 10–50. A bet of 25 would also give 2 and be paid like 20.
                    if(bet/10 == 1)
                    {
                        value.Cash = 1200;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 1500;
                        value.SG = 3;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 1500;
                        value.SG = 5;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 1500;
                        value.SG = 7;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 1500;
                        value.SG = 9;
                    }
                    // A bet of 100 gives bet / 10 = 10. For example, Seven at bet 100 pays Cash
                    // 1500 and SG 19.
                    if (bet / 10 == 10)
                    {
                        value.Cash = 1500;
                        value.SG = 19;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 1500;
                        value.SG = 29;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 1500;
                        value.SG = 60;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 1500;
                        value.SG = 98;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1500;
                        value.SG = 212;
                    }
                    break;
                case ItemType.Pear:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 800;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 1200;
                        value.SG = 1;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 1500;
                        value.SG = 3;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 1500;
                        value.SG = 5;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 1500;
                        value.SG = 7;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 1500;
                        value.SG = 17;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 1500;
                        value.SG = 27;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 1500;
                        value.SG = 57;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 1500;
                        value.SG = 75;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1500;
                        value.SG = 186;
                    }
                    break;
                case ItemType.Strawbery:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 400;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 800;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 1200;
                        value.SG = 1;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 1500;
                        value.SG = 3;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 1500;
                        value.SG = 5;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 1500;
                        value.SG = 15;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 1500;
                        value.SG = 20;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 1500;
                        value.SG = 48;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 1500;
                        value.SG = 60;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1500;
                        value.SG = 123;
                    }
                    break;
                // Melon example: at bet 40, bet / 10 = 4 selects Cash 1280 and SG 1. At bet 50 it
                // reaches the 1500 cap with SG 3.
                case ItemType.Melon:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 320;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 640;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 940;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 1280;
                        value.SG = 1;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 1500;
                        value.SG = 3;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 1500;
                        value.SG = 6;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 1500;
                        value.SG = 12;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 1500;
                        value.SG = 26;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 1500;
                        value.SG = 48;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1500;
                        value.SG = 102;
                    }
                    break;
                case ItemType.Banana:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 160;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 320;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 480;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 640;
                        value.SG = 0;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 800;
                        value.SG = 1;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 1500;
                        value.SG = 3;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 1500;
                        value.SG = 9;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 1500;
                        value.SG = 20;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 1500;
                        value.SG = 35;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1500;
                        value.SG = 96;
                    }
                    break;
                // Orange, Plum, Lemon and Cherry share one schedule: Cash is twice the bet up to
                // 1000 at bet 500, with SG 1 at bet 400 and SG 3 at bet 500.
                case ItemType.Orange:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 20;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 40;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 60;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 80;
                        value.SG = 0;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 100;
                        value.SG = 0;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 200;
                        value.SG = 0;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 400;
                        value.SG = 0;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 600;
                        value.SG = 0;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 800;
                        value.SG = 1;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1000;
                        value.SG = 3;
                    }
                    break;
                case ItemType.Plum:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 20;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 40;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 60;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 80;
                        value.SG = 0;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 100;
                        value.SG = 0;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 200;
                        value.SG = 0;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 400;
                        value.SG = 0;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 600;
                        value.SG = 0;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 800;
                        value.SG = 1;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1000;
                        value.SG = 3;
                    }
                    break;
                case ItemType.Lemon:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 20;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 40;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 60;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 80;
                        value.SG = 0;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 100;
                        value.SG = 0;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 200;
                        value.SG = 0;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 400;
                        value.SG = 0;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 600;
                        value.SG = 0;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 800;
                        value.SG = 1;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1000;
                        value.SG = 3;
                    }
                    break;
                case ItemType.Cherry:
                    if (bet / 10 == 1)
                    {
                        value.Cash = 20;
                        value.SG = 0;
                    }
                    if (bet / 10 == 2)
                    {
                        value.Cash = 40;
                        value.SG = 0;
                    }
                    if (bet / 10 == 3)
                    {
                        value.Cash = 60;
                        value.SG = 0;
                    }
                    if (bet / 10 == 4)
                    {
                        value.Cash = 80;
                        value.SG = 0;
                    }
                    if (bet / 10 == 5)
                    {
                        value.Cash = 100;
                        value.SG = 0;
                    }
                    if (bet / 10 == 10)
                    {
                        value.Cash = 200;
                        value.SG = 0;
                    }
                    if (bet / 10 == 20)
                    {
                        value.Cash = 400;
                        value.SG = 0;
                    }
                    if (bet / 10 == 30)
                    {
                        value.Cash = 600;
                        value.SG = 0;
                    }
                    if (bet / 10 == 40)
                    {
                        value.Cash = 800;
                        value.SG = 1;
                    }
                    if (bet / 10 == 50)
                    {
                        value.Cash = 1000;
                        value.SG = 3;
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives each reel a random starting arrangement by passing a random index drawn from [min,
        /// max) to SortByIndex. The max bound is exclusive, as in Random.Next. The columns argument
        /// selects how many reels are set: below 3 nothing changes, 3 or 4 sets the first three,
        /// and 5 or more sets all five.
        /// </summary>
        public static void InitializeRandomColumsPosition(int min, int max, int columns)
        {
            // A new local Random is created for each call. The shared RandomNumber property is not
            // used here.
            Random rand = new Random();

            // Column1 to Column3 are touched when columns is at least 3. Column4 and Column5 must
            // also be assigned when columns is 5 or more.
            if (columns >= 3)
            {
                Column1.Items.SortByIndex(rand.Next(min, max));
                Column2.Items.SortByIndex(rand.Next(min, max));
                Column3.Items.SortByIndex(rand.Next(min, max));
            }
            if (columns >= 5)
            {
                Column4.Items.SortByIndex(rand.Next(min, max));
                Column5.Items.SortByIndex(rand.Next(min, max));
            }
        }

        /// <summary>
        /// Takes the current Bet from the cash boxes. The first 10 comes from CashBox when it holds
        /// at least 10, and the rest comes from BankCashBox. When CashBox is short, the full stake
        /// comes from BankCashBox, but only if the bank can cover it. A Bet below 10 removes
        /// nothing.
        /// </summary>
        public static void RemoveCash()
        {
            // With a bet of 10, CashBox pays if it can, otherwise the bank pays if it holds 10. If
            // neither can pay, nothing is taken.
            if (Bet == 10)
            {
                if (CashBox.Cash >= 10)
                    CashBox.RemoveCash(10);
                else
                    if (BankCashBox.Cash >= 10)
                        BankCashBox.RemoveCash(10);
            }

            // For example, Bet 50 with CashBox 30 and bank 100 leaves CashBox 20 and bank 60. With
            // CashBox 5 and bank 100, the bank alone pays 50 and drops to 50.
            if (Bet > 10)
            {
                if (CashBox.Cash >= 10)
                {
                    CashBox.RemoveCash(10);
                    // The bank balance is not tested in this branch. CheckIfSpin's condition for
                    // this case requires BankCashBox.Cash >= Bet - 10.
                    BankCashBox.RemoveCash(Bet - 10);
                }
                else
                    if (BankCashBox.Cash >= Bet)
                        BankCashBox.RemoveCash(Bet);
            }
        }

        /// <summary>
        /// Refreshes the nine SlotWinTable entries with the payouts for the current Bet. Entries 0
        /// to 8 are paired in order with Seven, Pear, Strawbery, Melon, Banana, Orange, Plum, Lemon
        /// and Cherry. The table must therefore hold at least nine entries in that order.
        /// </summary>
        public static void ChangeWinTableText()
        {
            // Each entry is read into a local, updated through GetCash and assigned back through
            // the indexer's setter. An entry whose type and bet GetCash does not cover keeps its
            // previous values.
            SlotCash cash = SlotWinTable[0].SlotCash;
            GetCash(ItemType.Seven, Bet, ref cash);
            SlotWinTable[0].SlotCash = cash;

            cash = SlotWinTable[1].SlotCash;
            GetCash(ItemType.Pear, Bet, ref cash);
            SlotWinTable[1].SlotCash = cash;

            cash = SlotWinTable[2].SlotCash;
            GetCash(ItemType.Strawbery, Bet, ref cash);
            SlotWinTable[2].SlotCash = cash;

            cash = SlotWinTable[3].SlotCash;
            GetCash(ItemType.Melon, Bet, ref cash);
            SlotWinTable[3].SlotCash = cash;

            cash = SlotWinTable[4].SlotCash;
            GetCash(ItemType.Banana, Bet, ref cash);
            SlotWinTable[4].SlotCash = cash;

            cash = SlotWinTable[5].SlotCash;
            GetCash(ItemType.Orange, Bet, ref cash);
            SlotWinTable[5].SlotCash = cash;

            cash = SlotWinTable[6].SlotCash;
            GetCash(ItemType.Plum, Bet, ref cash);
            SlotWinTable[6].SlotCash = cash;

            cash = SlotWinTable[7].SlotCash;
            GetCash(ItemType.Lemon, Bet, ref cash);
            SlotWinTable[7].SlotCash = cash;

            cash = SlotWinTable[8].SlotCash;
            GetCash(ItemType.Cherry, Bet, ref cash);
            SlotWinTable[8].SlotCash = cash;
        }

        /// <summary>
        /// Steps Bet through the cycle 10 → 20 → 30 → 40 → 50 → 100 → 200 → 300 → 400 → 500 → 10,
        /// then shows the new bet in BetCashBox and refreshes the win table. A bet outside this
        /// list is left as it is but is still displayed.
        /// </summary>
        public static void SetBet()
        {
            switch (Bet)
            {
                case 10:
                    // Each test has the form (CashBox >= 10 and bank >= next - 10) or bank >=
                    // next. This matches the two ways RemoveCash can pay the next bet. Here, with
                    // next = 20, the bet rises if both boxes hold 10, or if the bank holds 20.
                    // Unlike the other cases, an unaffordable raise leaves Bet at 10.
                    if(!(BankCashBox.Cash < 10 || CashBox.Cash < 10) || !(BankCashBox.Cash < 20))
                        Bet = 20;
                    break;
                // If the next bet is not affordable, Bet falls back to 10. For example, at Bet 40
                // with CashBox 5 and bank 45, neither condition holds for 50, so Bet becomes 10.
                case 20:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 20) || !(BankCashBox.Cash < 30))
                        Bet = 30;
                    else
                        Bet = 10;
                    break;
                case 30:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 30) || !(BankCashBox.Cash < 40))
                        Bet = 40;
                    else
                        Bet = 10;
                    break;
                case 40:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 40) || !(BankCashBox.Cash < 50))
                        Bet = 50;
                    else
                        Bet = 10;
                    break;
                case 50:
                    // The step from 50 goes to 100, so the bank thresholds become 90 with CashBox
                    // help or 100 without it. Later cases use 190/200 up to 490/500.
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 90) || !(BankCashBox.Cash < 100))
                        Bet = 100;
                    else
                        Bet = 10;
                    break;
                case 100:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 190) || !(BankCashBox.Cash < 200))
                        Bet = 200;
                    else
                        Bet = 10;
                    break;
                case 200:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 290) || !(BankCashBox.Cash < 300))
                        Bet = 300;
                    else
                        Bet = 10;
                    break;
                case 300:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 390) || !(BankCashBox.Cash < 400))
                        Bet = 400;
                    else
                        Bet = 10;
                    break;
                case 400:
                    if(!(CashBox.Cash < 10 || BankCashBox.Cash < 490) || !(BankCashBox.Cash < 500))
                        Bet = 500;
                    else
                        Bet = 10;
                    break;
                // The largest bet always wraps back to 10, without any balance check.
                case 500:
                    Bet = 10;
                    break;
            }

            // The display and win table are refreshed after the switch on every call, including
            // when Bet did not change.
            BetCashBox.Cash = Bet;
            ChangeWinTableText();
        }

        /// <summary>
        /// Returns true when a spin is requested and the stake can be paid. A request is either a
        /// fresh Space press or ActiveSpin being set. The stake must be payable the way RemoveCash
        /// takes it. WinCashDown must be true and LineCollection.Done must report true. Otherwise
        /// it returns false.
        /// </summary>
        public static bool CheckIfSpin()
        {
            bool r = false;

            // When CashBox holds at least 10, it pays the first 10 and the bank must cover Bet -
            // 10. For example, Bet 100 needs a bank of 90. With Bet 10 the affordability test is
            // already met by this outer check. A Bet below 10 fails both sides of the
            // affordability test.
            if (CashBox.Cash >= 10)
            {
                // Space counts only on the frame it changes from up to down. Holding the key does
                // not trigger repeated spins, provided the two keyboard snapshots are advanced
                // once per frame.
                if(((PrevKeyboardState.IsKeyUp(Keys.Space) && LastKeyboardState.IsKeyDown(Keys.Space)) || ActiveSpin)
                    && ((Bet == 10 && CashBox.Cash >= 10) || (Bet > 10 && CashBox.Cash >= 10 && BankCashBox.Cash >= Bet - 10))
                    && (WinCashDown && LineCollection.Done))
                        r = true;
                else
                    r = false;
            }
            else
            {
                // When CashBox holds less than 10, the bank must cover the entire Bet. If it
                // cannot, r keeps its initial false.
                if(BankCashBox.Cash >= Bet)
                    if(((PrevKeyboardState.IsKeyUp(Keys.Space) && LastKeyboardState.IsKeyDown(Keys.Space)) || ActiveSpin)
                        && (WinCashDown && LineCollection.Done))
                            r = true;
                    else
                        r = false;
            }

            return r;
        }

        #region EVENTS
        /// <summary>
        /// Raised by CheckColumns with a new object as sender, once per matching pattern. It is not
        /// raised when there are no subscribers. Handlers receive the matched ItemType and the
        /// pattern number 1–28 through SlotEventArgs.
        /// </summary>
        public static event EventHandler<SlotEventArgs> WinLine;
        #endregion
    }
}
