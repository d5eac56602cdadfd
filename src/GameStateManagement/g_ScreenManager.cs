using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTENT;
using NORTALOR.RENDERING_2D;

namespace GameStateManagement
{
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen
    /// instances. It maintains the stack of screens, calls their Update and Draw
    /// methods at the appropriate times, and automatically routes input to the
    /// topmost active screen.
    /// </summary>
    public class g_ScreenManager : DrawableGameComponent
    {
        #region Singleton Initialisation

        /// <summary>
        /// Set by the constructor and by SET; GET returns null until one of them runs.
        /// </summary>
        private static g_ScreenManager instance;

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static g_ScreenManager GET {
            get { return instance; }
        }

        /// <summary>
        /// Write-only; replaces the instance that GET returns. A later constructor call overwrites
        /// it again.
        /// </summary>
        public static g_ScreenManager SET {
            set { instance = value;}
        }

        #endregion

        #region Fields

        /// <summary>
        /// Order is draw order: index 0 is drawn first and the last entry is topmost.
        /// </summary>
        readonly List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// Per-frame working copy, so screens can be added or removed while others are being
        /// updated.
        /// </summary>
        readonly List<GameScreen> screensToUpdate = new List<GameScreen>();

        SpriteFont font;
        Texture2D blankTexture;

        /// <summary>
        /// Gates content loading in AddScreen and RemoveScreen. Screens added before Initialize get
        /// their content from the loop in LoadContent.
        /// </summary>
        bool isInitialized;
        #endregion

        #region Properties

        bool traceEnabled;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructs a new screen manager component.
        /// </summary>
        public g_ScreenManager(Game game) : base(game)
        {
            instance = this;
            NORTALOR.OUTPUT.Log.Write("The screen manager has been started");
        }

        /// <summary>
        /// Initializes the screen manager component.
        /// </summary>
        public override void Initialize()
        {
            // The base Initialize calls LoadContent once the graphics device is there.
            base.Initialize();
            // Set only after LoadContent, so screens loaded there are not loaded again by
            // AddScreen.
            isInitialized = true;
        }

        /// <summary>
        /// Load your graphics content.
        /// </summary>
        protected override void LoadContent()
        {
            // Load content belonging to the screen manager.
            // Load fonts, textures etc. in the Content/Screens folder
            font = g_ContentLoader.GeneralContent.Load<SpriteFont>("Screens//menufont");
            // Loaded through GeneralContent, so UnloadContent's GeneralContent.Unload releases
            // these too.
            blankTexture = g_ContentLoader.GeneralContent.Load<Texture2D>("Screens//blank");

            // Tell each of the screens to load their content.
            foreach (GameScreen screen in screens)
            {
                screen.LoadContent();
            }
        }

        /// <summary>
        /// Unload your graphics content.
        /// </summary>
        protected override void UnloadContent()
        {
            // Tell each of the screens to unload their content.
            foreach (GameScreen screen in screens)
            {
                screen.UnloadContent();
            }

            // Frees everything loaded through both managers, including g_ContentLoader's fonts and
            // WhiteDot.
            g_ContentLoader.GeneralContent.Unload();
            g_ContentLoader.DebugContent.Unload();
        }
        #endregion

        #region Update and Draw

        /// <summary>
        /// Allows each screen to run logic.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();

            foreach (GameScreen screen in screens)
            {
                screensToUpdate.Add(screen);
            }
            {
                // When the game window is inactive, every screen is told another has focus, so
                // none gets input.
                var otherScreenHasFocus = !Game.IsActive;

                var coveredByOtherScreen = false;

                // Loop as long as there are screens waiting to be updated.
                while (screensToUpdate.Count > 0)
                {
                    // Pop the topmost screen off the waiting list.
                    GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];

                    // Popping from the end walks the stack from topmost to bottom.
                    screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                    // Update the screen.
                    screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                    // Screens that are transitioning off or hidden neither take input nor cover
                    // the screens below them.
                    if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
                    {
                        // If this is the first active screen we came across,
                        // give it a chance to handle input.
                        if (!otherScreenHasFocus)
                        {
                            screen.HandleInput(gameTime);
                            // Only the first qualifying screen from the top gets HandleInput in a
                            // frame.
                            otherScreenHasFocus = true;
                        }

                        // If this is an active non-popup, inform any subsequent
                        // screens that they are covered by it.
                        if (!screen.IsPopup)
                            coveredByOtherScreen = true;
                    }
                }

                // Print debug trace?
                if (traceEnabled)
                    TraceScreens();
            }
        }

        /// <summary>
        /// Prints a list of all the screens, for debugging.
        /// </summary>
        void TraceScreens()
        {
            var screenNames = new List<string>();

            for (var i = 0; i < screens.Count; i++)
                screenNames.Add(screens[i].GetType().Name);
        }

        /// <summary>
        /// Tells each screen to draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Bottom to top, so later screens paint over earlier ones; hidden screens are skipped.
            for (var i = 0; i < screens.Count; i++)
            {
                GameScreen screen = screens[i];
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                screen.Draw(gameTime);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer = null)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            // Cleared so a screen that exited earlier can be added again.
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                // Content is loaded before the screen joins the list, so its first Update and Draw
                // find it ready.
                screen.LoadContent();
            }

            screens.Add(screen);
        }


        /// <summary>
        /// Removes a screen from the screen manager. You should normally
        /// use GameScreen.ExitScreen instead of calling this directly, so
        /// the screen can gradually transition off rather than just being
        /// instantly removed.
        /// </summary>
        public void RemoveScreen(GameScreen screen)
        {
            // If we have a graphics device, tell the screen to unload content.
            if (isInitialized)
            {
                screen.UnloadContent();
            }

            screens.Remove(screen);
            // Also removed from the working copy, so a screen removed during Update is not updated
            // later in the same frame.
            screensToUpdate.Remove(screen);
        }


        /// <summary>
        /// Expose an array holding all the screens. We return a copy rather
        /// than the real master list, because screens should only ever be added
        /// or removed using the AddScreen and RemoveScreen methods.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            // A copy; changing the array does not change the stack.
            return screens.ToArray();
        }


        /// <summary>
        /// Helper draws a translucent black fullscreen sprite, used for fading
        /// screens in and out, and for darkening the background behind popups.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            Viewport viewport = g_Camera2D.Device.Viewport;

            // Opens its own batch, so it must not be called between another Begin and End on the
            // same SpriteBatch.
            g_Camera2D.SpriteBatch.Begin();

            // The cast keeps only the low byte, so alpha must be 0-255; 256 gives 0 (no fade).
            g_Camera2D.SpriteBatch.Draw(blankTexture, new Rectangle(0, 0, viewport.Width, viewport.Height), new Color(0, 0, 0, (byte)alpha));

            g_Camera2D.SpriteBatch.End();
        }

        #endregion
    }
}
