/*
 * Shows one fact at a time from a static list, revealing its text letter by letter with a typing
 * sound, and lets the player page through the list, star or unstar a fact as a favorite, or send
 * it as a message. Update reads the controller and moves CurrentFact, while Draw advances the
 * reveal progress and renders the page. Draw renders the page into MainTarget and warp particles
 * into WarpTarget, then draws the page to the back buffer through the warp shader with the
 * particle image as a second texture. SplitLines wraps the current fact into lines, which both
 * text renderers consume. CurrentGameFacts is static, so a list set before LoadContent runs is
 * shown, and UnloadContent clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using CastleCrushers.Source;
using FactGame2;
using EasyStorage;
using System.Globalization;
using NORTALOR.RENDERING_2D;
using System.Xml.Serialization;
using NORTALOR.CONTENT;
using NORTALOR.OUTPUT;
using NORTALOR.CONTROLLERS;
using NORTALOR.MATH;

namespace GameStateManagement
{
    public class FactReader : MenuScreen
    {

        /// <summary>
        /// Facts being paged through; null after UnloadContent until the next LoadContent fills it.
        /// </summary>
        public static List<Fact> CurrentGameFacts;
        /// <summary>
        /// Favorites read from storage in LoadContent and kept in step with each save or remove
        /// made in Update.
        /// </summary>
        public static List<Fact> CurrentFavorites;
        /// <summary>
        /// Set to the most recently constructed instance.
        /// </summary>
        public static FactReader GET;

        /// <summary>
        /// A rate rather than a duration: how much of CurrentFactTime is gained per second, worked
        /// out as 1 / (WrappedLineCount * 0.5). For a 4-line fact that is 0.5 per second, so the
        /// full text shows after 2 seconds, which is half a second per line.
        /// </summary>
        float TimeForFact = 0.5f;
        Texture2D StarSelected;
        Texture2D StarUnSelected;
        Texture2D StarSignpost;
        Texture2D MainCanvas;
        Texture2D SendToFriendCanvas;
        Texture2D FactNumberBackdrop;
        Texture2D BackButton;
        Texture2D ForwardButton;
        SoundEffect TypeWriter;
        Color ThisScreensWhite = new Color(255, 255, 255, 255);

        //Our Post Process Render Targets - will store our texture for rendering
        public RenderTarget2D WarpTarget;
        public RenderTarget2D MainTarget;
        public Effect ShaderWarp;
        public Texture2D FinalWarpTexture;
        public Texture2D FinalMainTexture;
        //------------

        public int CurrentFact;
        /// <summary>
        /// Reveal progress of the current fact, from 0 (nothing shown) to 1 (all shown); reset to 0
        /// whenever the fact changes.
        /// </summary>
        float CurrentFactTime;
        /// <summary>
        /// Cooldown in seconds before the A button may toggle a favorite again. It counts down
        /// every Update, so a held button toggles at most once per half second.
        /// </summary>
        float TimeTillFavAgain;

        /// <summary>
        /// Characters drawn this frame and last frame; a difference between them triggers the
        /// typing sound in Draw.
        /// </summary>
        int currentCharNum;
        int oldCharNum;

        public FactReader()
            : base("AllFacts")
        {
            // Code elsewhere reaches this screen through GET, so the latest instance replaces any
            // earlier one.
            GET = this;

            TransitionOnTime = TimeSpan.FromSeconds(1.2f);
            TransitionOffTime = TimeSpan.FromSeconds(1.2f);

            Log.Write("A all facts screen has been created");
        }

        public override void LoadContent()
        {
            
            StarSelected = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/StarSelected");
            StarUnSelected = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/StarUnSelected");
            StarSignpost = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/StarSignpost");
            MainCanvas = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/MainCanvas");
            SendToFriendCanvas = g_ContentLoader.GeneralContent.Load<Texture2D>("SendToFriend");
            FactNumberBackdrop = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/FactNumberBackdrop");
            BackButton = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/BackButton");
            ForwardButton = g_ContentLoader.GeneralContent.Load<Texture2D>("AllFactScreen/ForwardButton");
            TypeWriter = g_ContentLoader.GeneralContent.Load<SoundEffect>("TypeWriter");

            // A fact list set before this screen loads is kept. Only when there is none is every
            // fact loaded. The speed is worked out from the first fact, where CurrentFact is reset
            // to below.
            if (CurrentGameFacts != null)
            {
                if (CurrentGameFacts.Count > 0)
                {
                    // For a 4-line fact this gives 1 / 2 = 0.5, so the reveal of the first fact
                    // lasts 2 seconds.
                    TimeForFact = 1f / (CurrentGameFacts[0].WrappedLineCount * 0.5f);
                }
            }
            else
                CurrentGameFacts = FactLoader.GET.ReturnAllGameFacts();

            CurrentFactTime = 0;
            CurrentFact = 0;

            // Loaded on every visit, so favorites saved during an earlier visit show up again.
            CurrentFavorites = FactGame2.MainGame.GET.LoadFavorites();

            // Resets the game clock after loading so the next frame's elapsed time does not
            // include the time spent loading, which would otherwise push the reveal forward in one
            // jump.
            ScreenManager.Game.ResetElapsedTime();

            // Both targets match the screen size, so the page and the warp image line up pixel for
            // pixel when Draw combines them.
            WarpTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight,
                    1, // create just 1 MipMap level
                    SurfaceFormat.Color, RenderTargetUsage.DiscardContents);//Format is Color - 8 bits per channel ARGB

            MainTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight,
                    1, // create just 1 MipMap level
                    SurfaceFormat.Color, RenderTargetUsage.DiscardContents);//Format is Color - 8 bits per channel ARGB

            ShaderWarp = g_ContentLoader.GeneralContent.Load<Effect>("Shaders/Warp");

            FinalWarpTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight,
                1, TextureUsage.None, SurfaceFormat.Color);

            FinalMainTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight,
                1, TextureUsage.None, SurfaceFormat.Color);

            MainGame.StartSaveManager();
        }

        public override void UnloadContent()
        {
            // Clearing the static list makes the next LoadContent load every fact unless a caller
            // sets a new list first.
            CurrentGameFacts = null;

            // LoadContent makes both targets again on the next visit.
            WarpTarget.Dispose();
            MainTarget.Dispose();
        }

        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            g_ParticleEmitters.GET.Update(in_GameTime);


            // With no list, the screen resets it to empty, starts its exit and goes back to the
            // main menu, skipping all input for this frame.
            if (CurrentGameFacts == null)
            {
                CurrentGameFacts = new List<Fact>();
                ExitScreen();
                ScreenManager.AddScreen(MainMenuScreen.GET, null);
                return;
            }

            if (g_Controller.GET.IsButtonDown(Button.Y))
            {
                if (CurrentGameFacts.Count > 0)
                {
                    // The Y action runs only when the first fact in the list has this exact Rating
                    // value.
                    if (CurrentGameFacts[0].Rating == 999)
                    {
                        // Every failing sign-in check falls through to ShowSignIn(1, true), which
                        // opens the sign-in guide for one player with online profiles only. Only a
                        // signed-in, Live-connected, non-guest profile reaches the marketplace.
                        if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer] != null)
                        {
                            if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsSignedInToLive)
                            {
                                if (!Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsGuest)
                                {
                                    if (!Guide.IsVisible)
                                    {
                                        Guide.ShowMarketplace(g_Player.GET.ControllingPlayer);
                                    }
                                }
                                else
                                    Guide.ShowSignIn(1, true);
                            }
                            else
                                Guide.ShowSignIn(1, true);
                        }
                        else
                            Guide.ShowSignIn(1, true);
                    }
                }
            }

            if (g_Controller.GET.IsButtonDown(Button.X))
            {
                if (CurrentGameFacts.Count > 0)
                {
                    if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer] != null)
                    {
                        if (Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsSignedInToLive)
                        {
                            if (!Gamer.SignedInGamers[g_Player.GET.ControllingPlayer].IsGuest)
                            {
                                if (!Guide.IsVisible)
                                {
                                    // The message is the current fact's text, passed through
                                    // Truncate(193), with a fixed prefix and suffix. The same
                                    // sign-in chain as the Y button guards it.
                                    Guide.ShowComposeMessage(g_Player.GET.ControllingPlayer, "Did you know? " + CurrentGameFacts[CurrentFact].FactInfo.Truncate(193) + " - SENT FROM THE AMAZING FACTS XBL INDIE GAME", null);
                                }
                            }
                            else
                                Guide.ShowSignIn(1, true);
                        }
                        else
                            Guide.ShowSignIn(1, true);
                    }
                    else
                        Guide.ShowSignIn(1, true);
                }
            }

            // Counted down before the early returns below, so the favorite cooldown keeps running
            // even while the guide is open or the list is empty.
            TimeTillFavAgain -= (float)in_GameTime.ElapsedGameTime.TotalSeconds;

            if (CurrentGameFacts == null)
                return;
            // Navigation and favorites index into the list, so nothing below runs on an empty
            // list.
            if (CurrentGameFacts.Count <= 0)
                return;

            // Input is ignored while the guide is open, so paging does not happen behind an open
            // guide.
            if (Guide.IsVisible)
                return;

            if (g_Controller.GET.IsButtonDown(Button.BACK) || g_Controller.GET.IsButtonDown(Button.B))
            {
                if (!IsExiting)
                {
                    // RemoveScreen takes the screen off at once, unlike the ExitScreen calls used
                    // for the null case. The IsExiting check keeps a screen that is already
                    // leaving from adding the menu again.
                    ScreenManager.RemoveScreen(this);
                    ScreenManager.AddScreen(MainMenuScreen.GET, null);
                }
            }

            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (g_Controller.GET.IsButtonDown(Button.LTLEFT) || g_Controller.GET.IsButtonDown(Button.RTLEFT) || g_Controller.GET.IsButtonDown(Button.DLEFT))
            {
                // Paging wraps around: with 10 facts, left from index 0 goes to 9, and right from
                // 9 goes back to 0. Left is checked first, so pressing both only moves left.
                CurrentFact--;

                if (CurrentFact < 0)
                    CurrentFact = CurrentGameFacts.Count - 1;

                // Each move recomputes the reveal rate for the new fact's line count and restarts
                // its reveal from nothing.
                TimeForFact = 1f / (CurrentGameFacts[CurrentFact].WrappedLineCount * 0.5f);
                CurrentFactTime = 0;
            }
            else
                if (g_Controller.GET.IsButtonDown(Button.LTRIGHT) || g_Controller.GET.IsButtonDown(Button.RTRIGHT) || g_Controller.GET.IsButtonDown(Button.DRIGHT))
                {
                    CurrentFact++;

                    if (CurrentFact > CurrentGameFacts.Count - 1)
                        CurrentFact = 0;

                    TimeForFact = 1f / (CurrentGameFacts[CurrentFact].WrappedLineCount * 0.5f);
                    CurrentFactTime = 0;
                }


            //if add to fav
            if (g_Controller.GET.IsButtonDown(Button.A) && TimeTillFavAgain < 0f)
            {
                TimeTillFavAgain = 0.5f;
                try
                {
                    // The membership test decides whether A removes or adds the fact. Storage is
                    // changed first and the in-memory list second, so if a save call throws, the
                    // catch below leaves the list as it was.
                    if (CurrentFavorites.Contains(CurrentGameFacts[CurrentFact]))
                    {
                        MainGame.GET.SaveRemoveFavorite(CurrentGameFacts[CurrentFact]);
                        CurrentFavorites.Remove(CurrentGameFacts[CurrentFact]);
                    }
                    else
                    {
                        MainGame.GET.SaveNewFavorite(CurrentGameFacts[CurrentFact]);
                        CurrentFavorites.Add(CurrentGameFacts[CurrentFact]);
                    }
                }
                catch (Exception)
                {
                    //i dont care
                }

                // The burst fires whenever a toggle is attempted, even if it threw.
                g_ParticleEmitters.GET.WarpExplosion.Trigger(new Vector2(326, 574));
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // TransitionAlpha drives this alpha, so it reaches 255 only once the screen has fully
            // transitioned on. The checks below use that to hold the reveal and sound during
            // transitions.
            ThisScreensWhite.A = TransitionAlpha;

            // The whole page is drawn into MainTarget first, not straight to the screen, so the
            // warp shader can distort it afterwards.
            g_Camera2D.Device.SetRenderTarget(0, MainTarget);
            g_Camera2D.Device.Clear(new Color(0, 0, 0, 255));

            g_Camera2D.BeginCameraRender();

            //Render Backgrounds

            //----------------------------------------------------------------------------------------------------------------------------

            g_Camera2D.RenderSprite(OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground], Vector2.Zero);

            g_Camera2D.RenderSprite(MainCanvas, Vector2.Zero);
            g_Camera2D.RenderSprite(SendToFriendCanvas, Vector2.Zero);

            g_Camera2D.RenderSprite(StarSignpost, new Vector2(-310, 222), 0.6f, 0, Color.White);
            // The empty star is always drawn, and the filled star is drawn over it at the same
            // spot when the current fact is a favorite.
            g_Camera2D.RenderSprite(StarUnSelected, new Vector2(-310, 210), 1.0f, 0, Color.White);
            if (CurrentGameFacts == null)
            {
                CurrentGameFacts = new List<Fact>();
                ExitScreen();
                ScreenManager.AddScreen(MainMenuScreen.GET, null);
                // EndRender is called before leaving early so the camera render begun above is
                // closed.
                g_Camera2D.EndRender();
                return;
            }

            // The count must exceed CurrentFact before the list is indexed, so an index left past
            // the end does not throw here.
            if (CurrentGameFacts.Count > CurrentFact)
            {
                if (CurrentFavorites.Contains(CurrentGameFacts[CurrentFact]))
                {
                    g_Camera2D.RenderSprite(StarSelected, new Vector2(-310, 210), 1.0f, 0, Color.White);
                }
            }

            g_Camera2D.RenderSprite(BackButton, new Vector2(-150, 222), 0.4f, 0, Color.White);
            g_Camera2D.RenderSprite(ForwardButton, new Vector2(150, 222), 0.4f, 0, Color.White);
            g_Camera2D.RenderSprite(FactNumberBackdrop, new Vector2(0, 222), 1, 0, Color.White);

            // Shows a one-based position, for example "1/10" for the first of ten facts.
            g_Camera2D.RenderTextCentered((CurrentFact + 1) + "/" + CurrentGameFacts.Count,
                new Vector2(-5, 222), Vector2.One * 0.8f, Color.White);


            if (CurrentFact < CurrentGameFacts.Count)
            {
                // Half the width of the category name at the font's natural size. Subtracting it
                // from 200 shifts the text left, so a name 120 units wide starts at x = 140.
                int halfway = (int)Math.Round((g_ContentLoader.GET.GameFont.MeasureString(CurrentGameFacts[CurrentFact].FactType.ToString()).X) / 2);

                g_Camera2D.RenderText("Category : " + CurrentGameFacts[CurrentFact].FactType, new Vector2(200 - halfway, -240), new Vector2(0.5f), Color.White);
            }

            //Write Facts Here
            //RenderText ( w/e's bit) , so only some fo the test i show , and none othher

            oldCharNum = currentCharNum;

            if (ThisScreensWhite.A == 255)
            {
                if (CurrentFactTime < 1f)
                {
                    // Progress grows by rate times elapsed seconds and is then capped at 1. At a
                    // rate of 0.5 and 60 frames per second, it takes 120 frames to reach 1.
                    CurrentFactTime += TimeForFact * (float)gameTime.ElapsedGameTime.TotalSeconds;
                }

                if (CurrentFactTime > 1f)
                {
                    CurrentFactTime = 1;
                }
            }

            // With text animation turned off, progress 1 is passed, so the whole fact is drawn at
            // once and the character count stops changing after the first frame.
            currentCharNum = RenderTextTypeWriter(OptionsScreen.GET.CurrentIsTextAnimationOn ? CurrentFactTime : 1f);


            if (ThisScreensWhite.A == 255)
            {
                // The sound plays only on frames where the drawn count changed, so it stops once
                // the fact is fully shown. RenderTextTypeWriter subtracts one when the newest
                // character is a space, so a revealed space leaves the count unchanged and makes
                // no sound.
                if (oldCharNum != currentCharNum)
                {
                    //play sound
                    TypeWriter.Play(OptionsScreen.GET.CurrentSoundVolume / 2f, PeldezaMath.RandomFloat(-0.2f, 0.2f), 0);
                }
            }

            g_Camera2D.EndRender();

            //Rendering particles MUST be done in world space
            g_ParticleEmitters.GET.RenderMainMenu(gameTime);

            // During a transition the page is darkened by 255 - TransitionAlpha, fully dark at
            // alpha 0.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);

            //-----------------------------------------------------------------------------------------------------------------------------

            //Produce Warp Texture
            g_Camera2D.Device.SetRenderTarget(0, WarpTarget);
            // The page texture is fetched only after the device has switched to WarpTarget, so
            // MainTarget is no longer the bound target when it is read.
            FinalMainTexture = MainTarget.GetTexture();
            g_Camera2D.Device.Clear(new Color(128, 128, 0, 255)); //Neutral Offset is (128, 128) so grey is fine here

            // Particles draw their warp offsets into WarpTarget over the neutral clear colour, so
            // only the areas they cover distort the page.
            g_ParticleEmitters.GET.RenderMainMenuWarp(gameTime);

            // Binding null puts drawing back on the back buffer, where the final combined image
            // goes.
            g_Camera2D.Device.SetRenderTarget(0, null);
            FinalWarpTexture = WarpTarget.GetTexture();

            //Render it all
            RenderSpriteWithShader(ShaderWarp, Vector2.Zero, FinalMainTexture, FinalWarpTexture, Vector2.Zero);
        }



        /// <summary>
        /// Draws in_Texture2D once through pass 0 of in_Effect, with in_SecondTexture2D bound to
        /// texture slot 1 and offset passed as DisplacementScroll.
        /// </summary>
        private void RenderSpriteWithShader(Effect in_Effect, Vector2 in_Pos, Texture2D in_Texture2D, Texture2D in_SecondTexture2D, Vector2 offset)
        {
            // Blending is off so the warped scene fully replaces the back buffer. SaveState puts
            // the device state back for the screens drawn after this. Immediate draws each sprite
            // at once, under the effect begun below.
            g_Camera2D.SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            // The effect and its pass are begun after SpriteBatch.Begin and before the draw, so
            // the sprite drawn in Immediate mode goes through this pass.
            in_Effect.Begin();
            in_Effect.CurrentTechnique.Passes[0].Begin();

            in_Effect.Parameters["DisplacementScroll"].SetValue(offset);

            // The sprite batch feeds the drawn texture into slot 0, so the second texture is
            // placed in slot 1 by hand.
            g_Camera2D.Device.Textures[1] = in_SecondTexture2D;

            g_Camera2D.SpriteBatch.Draw(in_Texture2D, in_Pos, Color.White);
            g_Camera2D.SpriteBatch.End();


            in_Effect.CurrentTechnique.Passes[0].End();
            in_Effect.End();
        }



        /// <summary>
        /// Draws the current fact's lines, showing only the share of characters given by
        /// PercentDone, and returns the number of characters revealed. Lines shorter than the
        /// remaining budget are drawn whole; the rest draw only the characters the budget still
        /// covers.
        /// </summary>
        private int RenderTextTypeWriter(float PercentDone)
        {
            bool IsFirstLetterCaps = false;

            // With font 6 or 7 the first line is drawn with its first letter capitalised and every
            // later line is forced to lower case.
            if (g_ContentLoader.GET.CurrentFont == 6 || g_ContentLoader.GET.CurrentFont == 7)
            {
                IsFirstLetterCaps = true;
            }

            List<string> Lines = new List<string>();
            SplitLines(Lines);

            int totalCount = 0;
            for (int i = 0; i < Lines.Count; i++)
            {
                totalCount += Lines[i].Length;
            }

            // The budget counts characters without the line breaks. With lines of 10 and 8
            // characters and PercentDone 0.5, it is 18 * 0.5 = 9.
            totalCount = (int)Math.Round(totalCount * PercentDone, 0);
            int finishTotal = totalCount;

            // Starts as a non-space so the final check subtracts nothing unless a space was
            // actually the last character placed.
            char lastChar = 's';

            for (int i = 0; i < Lines.Count; i++)
            {
                bool ForceLowerCase = false;
                if (i > 0)
                {
                    if (g_ContentLoader.GET.CurrentFont == 6 || g_ContentLoader.GET.CurrentFont == 7)
                    {
                        IsFirstLetterCaps = false;
                        ForceLowerCase = true;
                    }
                }

                // With a budget of 9, a 10-character first line is not shorter, so it takes the
                // partial branch and shows 9 characters. The budget then drops below zero, and the
                // second line is drawn empty.
                if (Lines[i].Length < totalCount)
                {
                    totalCount -= Lines[i].Length;
                    if (IsFirstLetterCaps)
                    {
                        // Each line sits fontSize * 52.5 units below the previous one, so at size
                        // 1 the third line (i = 2) is at y = -95.
                        g_Camera2D.RenderTextFirstLetterCaps(Lines[i], new Vector2(-408, -200 + (i * (OptionsScreen.GET.CurrentFontSize * 75f * 0.7f))), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                    }
                    else
                    {
                        g_Camera2D.RenderText(ForceLowerCase ? Lines[i].ToLower(CultureInfo.InvariantCulture) : Lines[i], new Vector2(-408, -200 + (i * (OptionsScreen.GET.CurrentFontSize * 75f * 0.7f))), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                    }
                }
                else
                {
                    List<char> newLine = new List<char>();

                    for (int k = 0; k < Lines[i].Length; k++)
                    {
                        // The budget is spent before each character is added. Once it runs out,
                        // the loop stops with exactly the remaining budget of characters copied.
                        totalCount--;
                        if (totalCount < 0)
                            break;

                        newLine.Add(Lines[i][k]);
                        lastChar = Lines[i][k];
                    }

                    if (IsFirstLetterCaps)
                    {
                        g_Camera2D.RenderTextFirstLetterCaps(new string(newLine.ToArray()), new Vector2(-408, -200 + (i * (OptionsScreen.GET.CurrentFontSize * 75f * 0.7f))), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                    }
                    else
                    {
                        g_Camera2D.RenderText(ForceLowerCase ? new string(newLine.ToArray()).ToLower(CultureInfo.InvariantCulture) : new string(newLine.ToArray()), new Vector2(-408, -200 + (i * (OptionsScreen.GET.CurrentFontSize * 75f * 0.7f))), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                    }
                }
            }

            // lastChar is updated only in the partial branch, so this checks the newest revealed
            // character. Returning one less makes a just-revealed space match the previous frame's
            // count.
            if (lastChar == ' ')
                return finishTotal - 1;

            return finishTotal;
        }




        /// <summary>
        /// Draws the revealed part of the current fact, using a fixed 40-unit line spacing starting
        /// at y = -190. After a partial line it also draws lastChar a second time, offset by the
        /// measured size of the partial text. It returns the revealed character count as a float.
        /// </summary>
        public float RenderTextWritten(float PercentDone)
        {
            List<string> Lines = new List<string>();
            SplitLines(Lines);

            float totalCount = 0;
            for (int i = 0; i < Lines.Count; i++)
            {
                totalCount += Lines[i].Length;
            }

            totalCount = (float)Math.Round(totalCount * PercentDone, 0);
            float finishTotal = totalCount;

            char lastChar = 's';

            for (int i = 0; i < Lines.Count; i++)
            {
                if (Lines[i].Length < totalCount)
                {
                    totalCount -= Lines[i].Length;
                    g_Camera2D.RenderText(Lines[i], new Vector2(-408, -190 + (i * 40)), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                }
                else
                {
                    List<char> newLine = new List<char>();

                    for (int k = 0; k < Lines[i].Length; k++)
                    {
                        totalCount--;
                        if (totalCount < 0)
                        {
                            if (k + 1 < Lines[i].Length)
                            {
                                if (totalCount > 2f)
                                {
                                    lastChar = Lines[i][k + 1];
                                }
                            }

                            break;
                        }

                        newLine.Add(Lines[i][k]);
                        lastChar = Lines[i][k];
                    }

                    // The partial text is drawn first so its measured size can place the trailing
                    // character just after it.
                    g_Camera2D.RenderText(new string(newLine.ToArray()), new Vector2(-408, -190 + (i * 40)), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);

                    //Create a 'box' ??
                    g_Camera2D.RenderText(lastChar.ToString(), new Vector2(-408, -190 + (i * 40)) + g_ContentLoader.GET.GameFont.MeasureString(new string(newLine.ToArray())), new Vector2(OptionsScreen.GET.CurrentFontSize), Color.White);
                }
            }

            return finishTotal;
        }


        /// <summary>
        /// Wraps the current fact's text and appends each line to Lines without its line break. An
        /// empty list adds nothing.
        /// </summary>
        void SplitLines(List<string> Lines)
        {
            // Index -1 and indexes above the count are reset to 0 before the list is read.
            if (CurrentFact == -1)
                CurrentFact = 0;

            if (CurrentFact > CurrentGameFacts.Count)
            {
                CurrentFact = 0;
            }

            if (CurrentGameFacts.Count <= 0)
                return;

            // The wrap width grows as the font shrinks: at size 0.5 lines may be 1700 units wide,
            // because the text is later drawn at half scale.
            string Phrase = FactLoader.GET.WrapText(CurrentGameFacts[CurrentFact].FactInfo, (850f * (1 / OptionsScreen.GET.CurrentFontSize)));


            int i, StartPosition = 0;

            while (StartPosition < Phrase.Length)
            {
                i = StartPosition;
                List<char> newLine = new List<char>();

                // Copies characters up to the next line break or the end of the text. For "ab\ncd"
                // this gives "ab" and then "cd". A break straight after another one gives an empty
                // line, and a trailing break adds no extra line.
                while (Phrase[i] != '\n')
                {
                    newLine.Add((Phrase[i]));

                    i++;
                    if (i >= Phrase.Length)
                        break;
                }

                Lines.Add(new string(newLine.ToArray()));

                // Skips past the break so the next line starts on the character after it.
                StartPosition = i + 1;
            }
        }


    }
}
