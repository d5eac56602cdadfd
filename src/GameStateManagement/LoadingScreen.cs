using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTENT;
using NORTALOR.RENDERING_2D;

namespace GameStateManagement
{
    /// <summary>
    /// The loading screen coordinates transitions between the menu system and the
    /// game itself. Normally one screen will transition off at the same time as
    /// the next is transitioning on, but for larger transitions that can take a
    /// longer time to load their data, we want the menu system to be entirely
    /// gone before we start loading the game.
    /// </summary>
    internal class LoadingScreen : GameScreen
    {
        /// <summary>
        /// Only decides whether the "Loading..." message is drawn; the screen swap happens either
        /// way.
        /// </summary>
        readonly bool loadingIsSlow;
        /// <summary>
        /// Set in Draw and read in the following Update, so the swap lags the detection by up to
        /// one frame.
        /// </summary>
        bool otherScreensAreGone;

        readonly GameScreen[] screensToLoad;

        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead.
        /// </summary>
        LoadingScreen(bool loadingIsSlow, GameScreen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            // Half-second fade-in; the message's alpha follows this transition.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Activates the loading screen.
        /// </summary>
        public static void Load(bool loadingIsSlow, PlayerIndex? controllingPlayer, params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (var screen in g_ScreenManager.GET.GetScreens())
                screen.ExitScreen();

            // Create and activate the loading screen.
            var loadingScreen = new LoadingScreen(loadingIsSlow, screensToLoad);
            // The screen list was copied before this call, so the loading screen itself is not
            // told to exit.
            g_ScreenManager.GET.AddScreen(loadingScreen, controllingPlayer);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Once the load has finished, we use ResetElapsedTime to tell
            // the  game timing mechanism that we have just finished a very
            // long frame, and that it should not try to catch up.
            if (otherScreensAreGone)
            {
                // Removing itself first leaves only the new screens once they are added.
                // RemoveScreen also drops it from this frame's update list.
                ScreenManager.RemoveScreen(this);

                foreach (var screen in screensToLoad)
                {
                    // Null entries are skipped, so callers may pass null in screensToLoad.
                    if (screen != null)
                    {
                        // AddScreen loads each screen's content here, which is the slow part; the
                        // new screens inherit this screen's controlling player.
                        ScreenManager.AddScreen(screen, ControllingPlayer);
                    }
                }

                // Runs after all loading is done, so the long frame that just ended is not caught
                // up on.
                ScreenManager.Game.ResetElapsedTime();
            }
        }

        /// <summary>
        /// Draws the loading screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off. We check for this in the Draw
            // method, rather than in Update, because it isn't enough to just test
            // ScreenState == ScreenState.Active: our own Update would only be called
            // if the loading screen is the active one, so that wouldn't detect when
            // the other screens were gone. By doing the test from Draw instead, we
            // are sure to detect it even if Update is not being called.
            if (ScreenState == ScreenState.Active && ScreenManager.GetScreens().Length == 1)
                otherScreensAreGone = true;

            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow) {
                Viewport viewport = g_Camera2D.Device.Viewport;
                var viewportSize = new Vector2(viewport.Width, viewport.Height);

                // Center the text in the viewport.
                Vector2 textSize = g_ContentLoader.GET.GameFont.MeasureString(@"Loading...");

                // Top-left corner that centres the text: an 800x600 viewport and a 120x30 text
                // give (340, 285).
                var textPosition = (viewportSize - textSize) / 2f;

                Color color = new Color(255, 255, 255, TransitionAlpha);

                // Draw the text.
                g_Camera2D.SpriteBatch.Begin();

                // Uses the current GameFont, so changing CurrentFont changes the message's font
                // and size.
                g_Camera2D.SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, @"Loading...", textPosition, color);

                g_Camera2D.SpriteBatch.End();
            }
        }
    }
}
