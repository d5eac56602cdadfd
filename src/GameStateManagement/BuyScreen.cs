/*
 * Trial-mode purchase screen. On each update, A or Start checks the controlling player's sign-in,
 * Live, guest and purchase status, then opens the Marketplace, a sign-in prompt or a message box.
 * B or Back either returns to the main menu or quits the game, depending on BuyMode. Once the game
 * is no longer in trial mode, the screen removes itself and pushes the main menu. Draw layers the
 * current background, the loaded "Buyme" texture and two small faint copies, then fades to black
 * while transitioning.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using FactGame2;
using NORTALOR.CONTROLLERS;
using NORTALOR.OUTPUT;
using NORTALOR.RENDERING_2D;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTENT;
using EasyStorage;

namespace GameStateManagement
{
    public class BuyScreen : MenuScreen
    {
        /// <summary>
        /// Set by the constructor to the latest instance, so other code can reach the screen
        /// through it, for example to call SetBuyMode.
        /// </summary>
        public static BuyScreen GET;

        private Texture2D MainTextBack;

        /// <summary>
        /// Picks what B or Back does: true exits to the main menu, false (the default, and what
        /// SetExitMode sets) exits the whole game.
        /// </summary>
        private bool BuyMode = false;

        private float BuyTimer = 1.3f;

        /// <summary>
        /// Per-instance colour whose alpha Draw overwrites twice every frame, so it is scratch
        /// state rather than a constant white.
        /// </summary>
        Color ThisScreensWhite = new Color(255,255,255,255);

        public BuyScreen()
            : base("Buy")
        {
            GET = this;
            TransitionOnTime = TimeSpan.FromSeconds(1.2f);
            TransitionOffTime = TimeSpan.FromSeconds(1.2f);

            Log.Write("A Buy screen has been created");
        }

        public override void LoadContent()
        {
            MainTextBack = g_ContentLoader.GeneralContent.Load<Texture2D>(@"Buyme");
            // Resets the game's elapsed-time tracking, so the time spent loading is not counted as
            // one long frame.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            //blank
        }

        #region Handle Input

        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // While the Guide overlay is open, input is ignored and base.Update is skipped for
            // this frame as well.
            if (Guide.IsVisible)
                return;
            // Did the player press the "A" or the start button to launch the Marketplace
            // detail or continue to full version screens.
            if (g_Controller.GET.IsButtonDown(Button.A) || g_Controller.GET.IsButtonDown(Button.START))
            {
                if (Gamer.SignedInGamers != null)
                {
                    try
                    {
                        // No profile is signed in at all: open the sign-in UI with one pane,
                        // limited to online profiles.
                        if (Gamer.SignedInGamers.Count < 1)
                        {
                            Guide.ShowSignIn(1, true);
                        }
                        else if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer] != null)
                        {
                            // Only a Live-signed-in, non-guest profile with purchase privilege
                            // reaches the Marketplace; every other path ends in a sign-in prompt
                            // or a message box.
                            if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsSignedInToLive)
                            {
                                if (!Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsGuest)
                                {
                                    if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].Privileges.AllowPurchaseContent)
                                    {
                                        // Request to show the marketplace for the signed in user
                                        Guide.ShowMarketplace(g_Player.GET.ControllingPlayer);
                                    }
                                    else
                                    {
                                        // show a mesagebox that the user is not allowed to buy
                                        MessageBoxScreen MessageBox = new MessageBoxScreen("The signed in player cannot buy");
                                        // The one-argument MessageBoxScreen constructor appends
                                        // the "A = Ok B = Cancel" usage line to this text.
                                        ScreenManager.AddScreen(MessageBox, g_Player.GET.ControllingPlayer);
                                    }
                                }
                                else
                                {
                                    // show a mesagebox that this guest cannot buy
                                    MessageBoxScreen MessageBox = new MessageBoxScreen("Guests cannot buy games");
                                    ScreenManager.AddScreen(MessageBox, g_Player.GET.ControllingPlayer);
                                }
                            }
                            else
                            {
                                Guide.ShowSignIn(1, true);
                            }
                        }
                        else
                        {
                            // The signed-in gamer slot for the controlling player is empty, so ask
                            // for a sign-in instead.
                            Guide.ShowSignIn(1, true);
                        }
                    }
                    catch (Exception)
                    {//Not much we can do here, its an optional bit functionality that is just
                        //polite and nice
                    }
                }
            }
            else if (!IsExiting && (g_Controller.GET.IsButtonDown(Button.B) || g_Controller.GET.IsButtonDown(Button.BACK)))
            {
                // The outer IsExiting test keeps a held B or Back from triggering this more than
                // once during the exit transition.
                if (BuyMode)
                {
                    // ExitScreen plays the transition off while the main menu is added at once, so
                    // both screens are present during the fade.
                    ExitScreen();
                    ScreenManager.AddScreen(MainMenuScreen.GET, null);
                }
                else
                {
                    MainGame.GET.Exit();
                }

            }


            // Checked on every update, so the moment trial mode ends (for example after a
            // purchase), the screen is removed immediately, with no transition, and the main menu
            // is pushed.
            if (!Guide.IsTrialMode)
            {
                //this is a full version no need to be here
                ScreenManager.RemoveScreen(this);
                ScreenManager.AddScreen(MainMenuScreen.GET, null);
            }

            // Runs last, so the transition state is advanced even on frames where input caused an
            // exit.
            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws the background and the buy message, then fades the screen while transitioning.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The transition alpha applies to the background and the Buyme texture drawn next.
            ThisScreensWhite.A = TransitionAlpha;
            // Make sure our text is in a nice central position onscreen.

            g_Camera2D.BeginHudRender();

            //
            // Render The Background
            // 
            g_Camera2D.RenderSprite(
                OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground],
                new Vector2(640f, 360f),
                1.0f, 0, ThisScreensWhite);

            // Centred at (640, 360), the middle of a 1280×720 layout, at full scale.
            g_Camera2D.RenderSprite(
               MainTextBack,
               new Vector2(640f, 360f),
               1.0f, 0, ThisScreensWhite);

            // Alpha is recomputed from the sine of this frame's elapsed seconds; at 60 fps that is
            // about 0.0167 s, sin ≈ 0.0167, ×255 ≈ 4.25, cast to 4, so the two 0.05-scale copies
            // below are nearly transparent.
            ThisScreensWhite.A = (byte)(Math.Sin(gameTime.ElapsedGameTime.TotalSeconds) * 255);
            g_Camera2D.RenderSprite(
                OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground],
                new Vector2(640f, 360f),
                0.05f, 0, ThisScreensWhite);

            g_Camera2D.RenderSprite(
                OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground],
                new Vector2(640f, 460f),
                0.05f, 0, ThisScreensWhite);

            g_Camera2D.EndRender();

            // TransitionPosition is above zero whenever the screen is not fully on; fading by 255
            // - TransitionAlpha gives no fade at alpha 255 and full black at 0.
            if (TransitionPosition > 0)
            {
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
            }
        }

        public void SetExitMode()
        {
            BuyMode = false;
        }
        public void SetBuyMode()
        {
            BuyMode = true;
        }
        #endregion
    }
}
