/*
 * Runs a three-reel slot machine on XNA. LoadContent builds each part from flat-colour textures
 * and stores it in the static SlotAttributes. Each Update reads input and dispatches to the screen
 * named by SlotAttributes.GameMode, and Draw renders that same mode. On the game screen,
 * UpdateGame starts a spin and turns the three columns; once SlotAttributes.CheckColumn is raised
 * it calls CheckColumns, and payouts arriving through WinLine land in OnWinLine, which fills the
 * bank and win boxes. Keyboard and mouse states are kept in SlotAttributes as previous/last pairs,
 * so IsPressed can catch the frame a key goes down.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameFramework;
using GameFramework.GUI;
using GameFramework.Slot;

namespace SlotMachine
{
    /// <summary>
    /// The slot machine: creates the parts of GameFramework.Slot, keeps them in SlotAttributes and
    /// runs the screen of SlotAttributes.GameMode. The art is plain colour placeholders made here,
    /// and the sounds are silent.
    /// </summary>
    public class SlotMachineGame : Game
    {
        #region atributes

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private SpriteFont font;
        private SpriteFont big;
        /// <summary>
        /// Its volume follows the options music setting through SetMusicVolume.
        /// </summary>
        private MusicManager musicManager;
        /// <summary>
        /// A scissor-enabled state that Draw hands to the reel batch, so the reels are cut to
        /// SlotAttributes.Display.
        /// </summary>
        private RasterizerState reelsClip;

        /// <summary>
        /// Set while the reels turn; CheckIfSpin does not look at the reels.
        /// </summary>
        private bool spinning;

        #endregion

        #region constructors

        public SlotMachineGame()
        {
            // Created in the constructor so the graphics device exists by the time Initialize and
            // LoadContent run; Initialize passes this field by ref to GameSettings.SetResolution.
            this.graphics = new GraphicsDeviceManager(this);
            // Content.Load in LoadContent finds the Font and FontBig assets under this folder.
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        #endregion

        #region methods

        /// <summary>
        /// Sets the back buffer and SlotAttributes.Resolution to the same 1024 by 768.
        /// base.Initialize then calls LoadContent, so the menu background built there already sees
        /// this size.
        /// </summary>
        protected override void Initialize()
        {
            GameSettings.SetResolution(ref this.graphics, 1024, 768);
            SlotAttributes.Resolution = new Rectangle(0, 0, 1024, 768);
            base.Initialize();
        }

        /// <summary>
        /// Builds everything in an order the later steps rely on. The music manager and the effect
        /// manager exist before InitializeScreens calls SetMusicVolume and SetSoundVolume, and the
        /// symbol textures exist before the reels and the SG window take them. The WinLine handler
        /// and the menu mode are set last.
        /// </summary>
        protected override void LoadContent()
        {
            this.spriteBatch = new SpriteBatch(GraphicsDevice);
            this.font = Content.Load<SpriteFont>("Font");
            this.big = Content.Load<SpriteFont>("FontBig");
            this.musicManager = new MusicManager();
            this.reelsClip = new RasterizerState() { ScissorTestEnable = true };

            // Three effects, each 4410 zero bytes read as 16-bit mono PCM at 22050 Hz: 2205
            // samples, a tenth of a second of silence.
            SlotAttributes.SlotEffectManager = new EffectSoundManager(3);
            for (int i = 0; i < 3; i++)
                SlotAttributes.SlotEffectManager.Add(new SoundEffect(new byte[4410], 22050, AudioChannels.Mono));

            // symbols, types and colors are parallel: index i gives one symbol its texture,
            // ItemType and colour, so Seven is red and Cherry is dark red. The loop runs to
            // symbols.Length, so types and colors need at least nine entries.
            Texture2D[] symbols = new Texture2D[9];
            ItemType[] types = { ItemType.Seven, ItemType.Pear, ItemType.Strawbery, ItemType.Melon, ItemType.Banana,
                                 ItemType.Orange, ItemType.Plum, ItemType.Lemon, ItemType.Cherry };
            Color[] colors = { Color.Red, Color.YellowGreen, Color.DeepPink, Color.Green, Color.Yellow,
                               Color.Orange, Color.Purple, Color.LightYellow, Color.DarkRed };
            for (int i = 0; i < symbols.Length; i++)
                symbols[i] = CreateTexture(SlotAttributes.SlotItemWidth, SlotAttributes.SlotItemHeight, colors[i]);

            InitializeReels(symbols, types);
            InitializeBoxes(symbols);
            InitializeScreens();

            // OnWinLine receives the payouts raised through SlotAttributes.WinLine.
            SlotAttributes.WinLine += OnWinLine;
            // The first Update dispatches to the menu; the Play button switches to the reels.
            SlotAttributes.GameMode = SlotGameMode.Menu;
        }

        /// <summary>
        /// Three reels of the nine paying symbols in the 384 by 384 window, each item one item
        /// height above the next, turned to random starts.
        /// </summary>
        private void InitializeReels(Texture2D[] symbols, ItemType[] types)
        {
            // 384 by 384 at (320, 192) centres the window on the 1024 by 768 screen: (1024 - 384)
            // / 2 = 320 and (768 - 384) / 2 = 192. Its Bottom, 576, anchors the item stacks below,
            // and Draw clips the reels to it.
            SlotAttributes.Display = new Rectangle(320, 192, 384, 384);
            SlotAttributes.Speed = 16;
            SlotAttributes.Rotate = 1;
            SlotAttributes.MachineReels = ColumnType.Three;
            SlotAttributes.IDS = new int[9];
            // The same generator also draws the per-spin counts in UpdateGame.
            SlotAttributes.RandomNumber = new Random();

            // Each column is sized for the nine symbols it is given below.
            SlotAttributes.Column1 = new SlotColumn(symbols.Length, ColumnType.One);
            SlotAttributes.Column2 = new SlotColumn(symbols.Length, ColumnType.Two);
            SlotAttributes.Column3 = new SlotColumn(symbols.Length, ColumnType.Three);
            SlotColumn[] columns = { SlotAttributes.Column1, SlotAttributes.Column2, SlotAttributes.Column3 };
            // Item i sits at Y = 576 - (9 - i) * SlotItemHeight, so item 8 starts one height above
            // the bottom and item 0 nine heights above it. Wherever nine heights exceed 384, the
            // strip reaches above the window top, and the scissor clip in Draw hides that part.
            for (int c = 0; c < columns.Length; c++)
            {
                // The last item fills the bottom row of the window.
                for (int i = 0; i < symbols.Length; i++)
                    columns[c].Add(new SlotItem(symbols[i], new Vector2(0, SlotAttributes.Display.Bottom - (symbols.Length - i) * SlotAttributes.SlotItemHeight), types[i]));
                // Column c starts at X = 320 + c * SlotItemWidth. The second argument is 0 here,
                // where UpdateGame passes the spin's random count instead.
                columns[c].InitializePistion(SlotAttributes.Display.X + c * SlotAttributes.SlotItemWidth, 0);
            }
            SlotAttributes.InitializeRandomColumsPosition(0, symbols.Length, 3);
        }

        /// <summary>
        /// The credit, bank, win and bet boxes, the win table, the SG window and the pay lines; the
        /// bet starts at 10 and the credit is counted in.
        /// </summary>
        private void InitializeBoxes(Texture2D[] symbols)
        {
            // One texture serves all four boxes; they sit in a row at Y 680, below the reel
            // window, whose bottom is 576.
            Texture2D box = CreateTexture(160, 56, Color.DarkSlateGray);
            SlotAttributes.CashBox = new SlotCashBox(box, new Vector2(112, 680));
            SlotAttributes.BetCashBox = new SlotBetCashBox(box, new Vector2(312, 680), 0);
            SlotAttributes.WinCashBox = new SlotCashBox(box, new Vector2(552, 680));
            SlotAttributes.BankCashBox = new SlotCashBox(box, new Vector2(752, 680));
            SlotAttributes.LineCollection = new SlotLineCollection();
            // The 128-wide SG window at X 448 is centred: 448 + 64 = 512, half the screen width.
            SlotAttributes.SlotSGWindow = new SlotSGWindow(CreateTexture(128, 128, Color.DarkSlateGray), CreateTexture(96, 40, Color.Black),
                                                          new Vector2(448, 24), symbols);

            // Rows in the order of ChangeWinTableText: five left of the reels, four right of them.
            SlotAttributes.SlotWinTable = new SlotWinTable(9);
            // Row i goes to X 0 when i is below 5 and to X 832 otherwise, at Y 200 + (i % 5) * 80.
            // Rows 0 to 4 land at 200, 280, 360, 440 and 520; rows 5 to 8 land at 200 to 440.
            for (int i = 0; i < 9; i++)
                SlotAttributes.SlotWinTable.Add(new SlotWinTableItem(this.font, this.font, 0, 0, new Vector2(i < 5 ? 0 : 832, 200 + (i % 5) * 80)));

            // The bet box shows the same 10 the bet starts at, and ChangeWinTableText runs only
            // after both are set.
            SlotAttributes.Bet = 10;
            SlotAttributes.BetCashBox.Cash = SlotAttributes.Bet;
            SlotAttributes.ChangeWinTableText();
            SlotAttributes.CashBox.AddCash(1000);
        }

        /// <summary>
        /// The menu, options and credits screens with their buttons.
        /// </summary>
        private void InitializeScreens()
        {
            // Flat placeholders; each button's hit area takes its texture's size, 200 by 50 or 40
            // by 40.
            Texture2D button = CreateTexture(200, 50, Color.DarkBlue);
            Texture2D buttonOver = CreateTexture(200, 50, Color.RoyalBlue);
            Texture2D arrow = CreateTexture(40, 40, Color.DarkBlue);
            Texture2D arrowActive = CreateTexture(40, 40, Color.RoyalBlue);

            ButtonOver play = new ButtonOver(button, buttonOver, Vector2.Zero, "Play");
            ButtonOver options = new ButtonOver(button, buttonOver, Vector2.Zero, "Options");
            ButtonOver credits = new ButtonOver(button, buttonOver, Vector2.Zero, "Credits");
            ButtonOver exit = new ButtonOver(button, buttonOver, Vector2.Zero, "Exit");
            // These handlers only switch GameMode; the next Update dispatches to the new screen.
            // Exit ends the game loop, after which Main disposes the game.
            play.Click += (sender, e) => SlotAttributes.GameMode = SlotGameMode.Game;
            options.Click += (sender, e) => SlotAttributes.GameMode = SlotGameMode.Options;
            credits.Click += (sender, e) => SlotAttributes.GameMode = SlotGameMode.Credits;
            exit.Click += (sender, e) => Exit();
            // The background is screen-sized from Resolution, which Initialize set before
            // LoadContent ran.
            SlotAttributes.SlotMenu = new SlotMenu(CreateTexture(SlotAttributes.Resolution.Width, SlotAttributes.Resolution.Height, Color.DarkGreen), 4, play, options, credits, exit);

            // One Back button serves both the options and the credits screens; X 412 centres it,
            // since 412 + 100 = 512.
            ButtonOver back = new ButtonOver(button, buttonOver, new Vector2(412, 690), "Back");
            back.Click += (sender, e) => SlotAttributes.GameMode = SlotGameMode.Menu;
            SlotAttributes.SlotOptions = new SlotOptions(back,
                new Button(arrow, arrowActive, new Vector2(380, 96), "<"), new Button(arrow, arrowActive, new Vector2(480, 96), ">"),
                new Button(arrow, arrowActive, new Vector2(380, 196), "<"), new Button(arrow, arrowActive, new Vector2(480, 196), ">"));
            // Index 0 of each arrow array steps the music and index 1 steps the sound, one unit
            // per click. The setters clamp, so pressing < at 0 stays at 0.
            SlotAttributes.SlotOptions.ArrowLeft[0].Click += (sender, e) => SetMusicVolume(SlotAttributes.SlotOptions.MusicVolume - 1);
            SlotAttributes.SlotOptions.ArrowRight[0].Click += (sender, e) => SetMusicVolume(SlotAttributes.SlotOptions.MusicVolume + 1);
            SlotAttributes.SlotOptions.ArrowLeft[1].Click += (sender, e) => SetSoundVolume(SlotAttributes.SlotOptions.SoundVolume - 1);
            SlotAttributes.SlotOptions.ArrowRight[1].Click += (sender, e) => SetSoundVolume(SlotAttributes.SlotOptions.SoundVolume + 1);
            // Full volume at start: 10 / 10f = 1. These calls need musicManager and
            // SlotEffectManager, which LoadContent made earlier.
            SetMusicVolume(10);
            SetSoundVolume(10);

            SlotAttributes.SlotCredits = new SlotCredits(back);
            SlotAttributes.SlotCredits.Text = "A three-reel slot machine made with GameFramework.\nSpace spins, Left Shift steps the bet.";
            SlotAttributes.SlotCredits.TextPosition = new Vector2(20, 100);
            SlotAttributes.SlotCredits.Copyright = "Placeholder art and silent sounds.";
            SlotAttributes.SlotCredits.CopyrightTextPosition = new Vector2(20, 620);
        }

        protected override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // The last frame's states move to Prev before the new ones are read, so IsPressed
            // compares this frame with the one before.
            SlotAttributes.PrevKeyboardState = SlotAttributes.LastKeyboardState;
            SlotAttributes.LastKeyboardState = Keyboard.GetState();
            SlotAttributes.PrevMouseState = SlotAttributes.LastMouseState;
            SlotAttributes.LastMouseState = Mouse.GetState();

            // Escape from any other screen returns to the menu. Because the switch below reads
            // GameMode afterwards, the menu already updates this frame. The reels only move in
            // Game mode, so they stand still while another screen shows.
            if (SlotAttributes.GameMode != SlotGameMode.Menu && IsPressed(Keys.Escape))
                SlotAttributes.GameMode = SlotGameMode.Menu;

            switch (SlotAttributes.GameMode)
            {
                case SlotGameMode.Menu:
                    SlotAttributes.SlotMenu.Update();
                    break;
                case SlotGameMode.Game:
                    UpdateGame();
                    break;
                case SlotGameMode.Options:
                    SlotAttributes.SlotOptions.Update();
                    break;
                case SlotGameMode.Credits:
                    SlotAttributes.SlotCredits.Update();
                    break;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Steps the bet, starts a spin when CheckIfSpin allows it, turns the reels, checks the
        /// lines once the last reel stops, and counts the boxes.
        /// </summary>
        private void UpdateGame()
        {
            // The bet key is stored in SlotOptions and taken once per press; it is read even
            // during a spin.
            if (IsPressed(SlotAttributes.SlotOptions.Bet))
                SlotAttributes.SetBet();

            // A new spin needs both the spinning flag clear and CheckIfSpin true. The flag stays
            // set until CheckColumn is raised below.
            if (!this.spinning && SlotAttributes.CheckIfSpin())
            {
                SlotAttributes.RemoveCash();
                // LastBet keeps the bet this spin was paid with, since Bet can still be stepped
                // while the reels turn.
                SlotAttributes.LastBet = SlotAttributes.Bet;
                // Random.Next leaves out its upper bound, so A is 10 to 19, B is 20 to 29 and C is
                // 30 to 39. The ranges do not overlap, so the counts always rise from the first
                // column to the third.
                SlotAttributes.A = SlotAttributes.RandomNumber.Next(10, 20);
                SlotAttributes.B = SlotAttributes.RandomNumber.Next(20, 30);
                SlotAttributes.C = SlotAttributes.RandomNumber.Next(30, 40);
                // Each column restarts from its own current Position with its count, and only then
                // do all three start turning.
                SlotAttributes.Column1.InitializePistion(SlotAttributes.Column1.Position, SlotAttributes.A);
                SlotAttributes.Column2.InitializePistion(SlotAttributes.Column2.Position, SlotAttributes.B);
                SlotAttributes.Column3.InitializePistion(SlotAttributes.Column3.Position, SlotAttributes.C);
                SlotAttributes.Column1.StartRotate();
                SlotAttributes.Column2.StartRotate();
                SlotAttributes.Column3.StartRotate();
                this.spinning = true;
            }

            // The columns are updated on every Game frame, spinning or not.
            SlotAttributes.Column1.Update();
            SlotAttributes.Column2.Update();
            SlotAttributes.Column3.Update();
            if (SlotAttributes.CheckColumn)
            {
                // The flag is cleared before CheckColumns so the check runs once for that stop.
                // spinning is cleared so CheckIfSpin can allow the next spin.
                SlotAttributes.CheckColumn = false;
                this.spinning = false;
                SlotAttributes.CheckColumns();
            }

            // The boxes and the win table update on every Game frame.
            SlotAttributes.CashBox.Update();
            SlotAttributes.BankCashBox.Update();
            SlotAttributes.WinCashBox.Update();
            SlotAttributes.BetCashBox.Update();
            SlotAttributes.SlotWinTable.Update();
        }

        protected override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // The same dark green as the menu background.
            GraphicsDevice.Clear(Color.DarkGreen);
            switch (SlotAttributes.GameMode)
            {
                case SlotGameMode.Menu:
                    this.spriteBatch.Begin();
                    SlotAttributes.SlotMenu.Draw(this.spriteBatch, this.font, Color.White);
                    this.spriteBatch.End();
                    break;
                case SlotGameMode.Game:
                    // The reels are drawn only inside the window.
                    GraphicsDevice.ScissorRectangle = SlotAttributes.Display;
                    // The scissor test in reelsClip cuts each column to the ScissorRectangle set
                    // just above, so the part of each strip lying outside the window stays hidden.
                    this.spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, this.reelsClip);
                    SlotAttributes.Column1.Draw(this.spriteBatch);
                    SlotAttributes.Column2.Draw(this.spriteBatch);
                    SlotAttributes.Column3.Draw(this.spriteBatch);
                    this.spriteBatch.End();

                    // A second batch with the default rasterizer state, so the boxes, win table
                    // and SG window outside the reel window are not clipped.
                    this.spriteBatch.Begin();
                    SlotAttributes.CashBox.Draw(this.spriteBatch, this.font, this.big, this.font, "Credit", Color.White);
                    // BetCashBox.Draw takes no colour, unlike the other three boxes.
                    SlotAttributes.BetCashBox.Draw(this.spriteBatch, this.font, this.big, this.font, "Bet");
                    SlotAttributes.WinCashBox.Draw(this.spriteBatch, this.font, this.big, this.font, "Win", Color.White);
                    SlotAttributes.BankCashBox.Draw(this.spriteBatch, this.font, this.big, this.font, "Bank", Color.White);
                    SlotAttributes.SlotWinTable.Draw(this.spriteBatch);
                    SlotAttributes.SlotSGWindow.Draw(this.spriteBatch, this.font);
                    this.spriteBatch.End();
                    break;
                case SlotGameMode.Options:
                    this.spriteBatch.Begin();
                    SlotAttributes.SlotOptions.Draw(this.spriteBatch, this.font, this.big);
                    this.spriteBatch.End();
                    break;
                case SlotGameMode.Credits:
                    this.spriteBatch.Begin();
                    SlotAttributes.SlotCredits.Draw(this.spriteBatch, this.font, this.big);
                    this.spriteBatch.End();
                    break;
            }
            base.Draw(gameTime);
        }

        /// <summary>
        /// Pays a win line: the cash is counted into the bank and win boxes, the SG added.
        /// </summary>
        private void OnWinLine(object sender, SlotEventArgs e)
        {
            // The same cash from the event goes into both the bank and the win boxes, and its SG
            // count is added to SlotAttributes.SG.
            SlotCash cash = e.GetCash();
            SlotAttributes.BankCashBox.AddCash(cash.Cash);
            SlotAttributes.WinCashBox.AddCash(cash.Cash);
            SlotAttributes.SG += cash.SG;
        }

        private void SetMusicVolume(int volume)
        {
            // Clamped to 0 through 10, then scaled to 0 through 1: 7 gives 0.7, and 11 is stored
            // as 10.
            SlotAttributes.SlotOptions.MusicVolume = MathHelper.Clamp(volume, 0, 10);
            this.musicManager.SetVolume(SlotAttributes.SlotOptions.MusicVolume / 10f);
        }

        private void SetSoundVolume(int volume)
        {
            SlotAttributes.SlotOptions.SoundVolume = MathHelper.Clamp(volume, 0, 10);
            // The same clamp and scale as SetMusicVolume, applied to the effect manager.
            SlotAttributes.SlotEffectManager.SetVolume(SlotAttributes.SlotOptions.SoundVolume / 10f);
        }

        /// <summary>
        /// True on the frame the key goes down.
        /// </summary>
        private bool IsPressed(Keys key)
        {
            // Holding the key gives true only on the first frame, because on later frames the
            // previous state is down as well.
            return SlotAttributes.PrevKeyboardState.IsKeyUp(key) && SlotAttributes.LastKeyboardState.IsKeyDown(key);
        }

        /// <summary>
        /// Fills width * height pixels with one colour; 200 by 50, for example, gives 10000. It
        /// needs GraphicsDevice, so it is only called from LoadContent onward.
        /// </summary>
        private Texture2D CreateTexture(int width, int height, Color color)
        {
            Texture2D texture = new Texture2D(GraphicsDevice, width, height);
            Color[] data = new Color[width * height];
            for (int i = 0; i < data.Length; i++)
                data[i] = color;
            texture.SetData(data);
            return texture;
        }

        #endregion
    }
}
