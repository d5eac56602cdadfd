#region File Description
//-----------------------------------------------------------------------------
// MainMenuScreen.cs
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using System;
using System.Collections.Generic;
using NORTALOR.MATH;
using NORTALOR.RENDERING_2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using FactGame2;
using NORTALOR.CONTROLLERS;
using ProjectMercury;
using EasyStorage;
using NORTALOR.CONTENT;
using NORTALOR.OUTPUT;
using ProjectMercury.Emitters;
using CastleCrushers.Source;
#endregion 
namespace GameStateManagement
{
    /// <summary>
    /// The main menu screen is the first thing displayed when the game starts up.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        #region Variables and Properties
        /// <summary>
        /// The background texture loaded into this field is not what Draw paints first; Draw takes
        /// the backdrop from OptionsScreen.GET.Backgrounds at OptionsScreen.GET.CurrentBackground
        /// instead.
        /// </summary>
        private readonly Texture2D Background;
        private readonly Texture2D MainTextBack;
        private readonly Texture2D Pipes;
        public Texture2D Valve;
        private Texture2D Orb;
        private Texture2D Bubble;
        private readonly Texture2D Gear;

        /// <summary>
        /// The two valves are updated in each focused Update and rendered twice in each Draw, once
        /// at full transition alpha and once at a third of it. Their Open or Closed state picks
        /// where the grey smoke comes out.
        /// </summary>
        private readonly ValveObj LeftValve;
        private readonly ValveObj RightValve;

        // This is used for the startup loading to know if everything has been loaded yet.
        private bool IsFirstStartup = true;


        /// <summary>
        /// Update sets this to true when the screen has lost focus and is covered. Draw then skips
        /// both particle passes while the screen keeps fading and sliding out.
        /// </summary>
        private bool isleaveing = false;




        /// <summary>
        /// Holds whichever instance was constructed last, because the constructor assigns it.
        /// </summary>
        public static MainMenuScreen GET;



        /// <summary>
        /// MainTarget collects the composed menu scene and WarpTarget collects the warp particles.
        /// After each pass, Draw copies them out with GetTexture into FinalMainTexture and
        /// FinalWarpTexture, which the Warp effect then combines on the back buffer.
        /// </summary>
        public RenderTarget2D WarpTarget;
        public RenderTarget2D MainTarget;
        public Effect ShaderWarp;
        public Texture2D FinalWarpTexture;
        public Texture2D FinalMainTexture;



        public Texture2D HeadingTexture;

        /// <summary>
        /// Each flag records a menu choice that was put off because no valid storage device
        /// existed. Update retries that choice once the guide is closed, but only while
        /// IsFirstStartup is still true.
        /// </summary>
        private bool TryAll = false;
        private bool TryFav = false;
        private bool TryCat = false;
        private bool TrySearch = false;


        // The position of the bubbles
        readonly List<Vector2> BubblePos = new List<Vector2>();
        // The velocity of the bubbles
        readonly List<Vector2> BubbleVelocity = new List<Vector2>();
        /// <summary>
        /// Every bubble starts at size 1. The three bubble lists grow together in the constructor,
        /// so index i names the same bubble in each, and CheckBounds relies on that.
        /// </summary>
        readonly List<float> BubbleSize = new List<float>();


        /// <summary>
        /// Its alpha is overwritten with TransitionAlpha at the start of every Draw, so the
        /// background fades with the screen.
        /// </summary>
        private Color ThisScreensWhite = new Color(255, 255, 255, 255);

        /// <summary>
        /// The gear angle from the last frame in which an entry was selected. Comparing the new
        /// angle with it tells whether the angle is rising or falling, which picks the side and
        /// direction of the fire jet.
        /// </summary>
        private float oldrotateValue = 0;

        // The offset of the menu texts
        private static readonly Vector2 MenuTextOffset = new Vector2(-144, 50);
        #endregion
        #region Initialization
        /// <summary>
        /// The menu title is empty, and every resource, render target and event hookup is created
        /// once here rather than in a content-loading step.
        /// </summary>
        public MainMenuScreen() : base("")
        {
            // The static reference is set before any other work, so it points at this instance
            // even if a later load throws.
            GET = this;

            // Create our menu entries.
            MenuEntry browseAll = new MenuEntry("Browse All");
            MenuEntry browseFavorites = new MenuEntry("View Favorites");
            MenuEntry browseCatergories = new MenuEntry("View By Catergory");
            MenuEntry browseSearch = new MenuEntry("Search Facts");
            MenuEntry options = new MenuEntry("Options");
            // Buy is added sixth, which puts it at index 5. In full mode Update blanks the text at
            // that index, and entries with empty text are neither drawn nor given a row.
            MenuEntry buy = new MenuEntry("Buy");
            MenuEntry exitGameEntry = new MenuEntry("Exit");

            // Hook up menu event handlers.
            browseAll.Selected += All;
            browseFavorites.Selected += Favorites;
            browseCatergories.Selected += Catergory;
            browseSearch.Selected += Search;
            options.Selected += Options;
            buy.Selected += Buy;
            exitGameEntry.Selected += OnExitGame;

            // Add entries to the menu.
            MenuEntries.Add(browseAll);
            MenuEntries.Add(browseFavorites);
            MenuEntries.Add(browseCatergories);
            MenuEntries.Add(browseSearch);
            MenuEntries.Add(options);
            MenuEntries.Add(buy);
            MenuEntries.Add(exitGameEntry);

            // The left valve sits at x 129 and the right one at x 1151, both at y 595. The boolean
            // passed in is the only other thing that tells them apart.
            this.LeftValve = new ValveObj(new Vector2(129, 595), true);
            this.RightValve = new ValveObj(new Vector2(1151, 595), false);


            this.Pipes = g_ContentLoader.GeneralContent.Load<Texture2D>("Pipes");
            this.Valve = g_ContentLoader.GeneralContent.Load<Texture2D>("PipeValve");
            this.Orb = g_ContentLoader.GeneralContent.Load<Texture2D>("Orb");
            this.Bubble = g_ContentLoader.GeneralContent.Load<Texture2D>("Bubble");
            this.Gear = g_ContentLoader.GeneralContent.Load<Texture2D>("Gear");

            this.Background = g_ContentLoader.GeneralContent.Load<Texture2D>("MainBack");


            this.MainTextBack = g_ContentLoader.GeneralContent.Load<Texture2D>("MainTextBack");


            this.HeadingTexture = g_ContentLoader.GeneralContent.Load<Texture2D>("HeadingTexture");


            // Create bubbles
            for (int i = 0; i < 25; i++)
            {
                // The three lists are filled together, one entry each per pass, so their indices
                // stay aligned for all 25 bubbles.
                this.BubbleVelocity.Add(PeldezaMath.RandomVector(3, -3));
                this.BubblePos.Add(PeldezaMath.RandomVector(360, -360));
                this.BubbleSize.Add(1);
            }


            // TransitionPosition moves over these 1.2 seconds. Draw squares it to slide the
            // entries and the title.
            TransitionOnTime = TimeSpan.FromSeconds(1.2f);
            TransitionOffTime = TimeSpan.FromSeconds(1.2f);



            // The targets and textures match the screen size. Because of DiscardContents, a
            // target's contents are not kept once it is switched away from, so Draw clears and
            // redraws both targets every frame.
            this.WarpTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, SurfaceFormat.Color, RenderTargetUsage.DiscardContents);
            this.MainTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, SurfaceFormat.Color, RenderTargetUsage.DiscardContents);
            this.ShaderWarp = g_ContentLoader.GeneralContent.Load<Effect>("Shaders/Warp");
            // These textures are replaced in each Draw by the result of GetTexture, so these first
            // instances only fill the fields until the first frame.
            this.FinalWarpTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, TextureUsage.None, SurfaceFormat.Color);
            this.FinalMainTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, TextureUsage.None, SurfaceFormat.Color);

            Log.Write("The main menu has been started");
            isleaveing = false;
        }


        #endregion
        #region Handle Input
        private void All(object sender, PlayerIndexEventArgs e)
        {
            DoAll(e);
        }

        private void DoAll(PlayerIndexEventArgs e)
        {
            // PromptForDevice opens the guide and the choice is recorded in TryAll. The next
            // Update in which the guide is no longer visible calls DoAll again, and DoAll checks
            // the device once more.
            if (!MainGame.GET.sharedSaveDevice.HasValidStorageDevice)
            {
                MainGame.GET.sharedSaveDevice.PromptForDevice();
                this.TryAll = true;
                return;
            }

            // The fact list is set before the loading screen is queued, so FactReader starts with
            // every game fact, sorted by rating.
            FactReader.CurrentGameFacts = FactLoader.GET.ReturnAllFactsSortedByRating(FactLoader.GET.ReturnAllGameFacts());
            LoadingScreen.Load(true, e.PlayerIndex, FactReader.GET);
            ExitScreen();

            this.TryAll = false;
            // Once a choice succeeds, IsFirstStartup turns false. From then on Update never
            // retries any pending flag.
            this.IsFirstStartup = false;
        }

        private void Favorites(object sender, PlayerIndexEventArgs e)
        {
            DoFav(e);
        }


        private void DoFav(PlayerIndexEventArgs e)
        {
            if (!MainGame.GET.sharedSaveDevice.HasValidStorageDevice)
            {
                MainGame.GET.sharedSaveDevice.PromptForDevice();
                this.TryFav = true;
                return;
            }
            FactReader.CurrentGameFacts = FactLoader.GET.ReturnAllFavorites();

            // With zero favourites the menu stays open and nothing changes on screen. The flag and
            // IsFirstStartup are still cleared, which ends any further retries.
            if (FactReader.CurrentGameFacts.Count >= 1)
            {
                LoadingScreen.Load(true, e.PlayerIndex, FactReader.GET);
                ExitScreen();
            }
            this.TryFav = false;
            this.IsFirstStartup = false;
        }

        private void Catergory(object sender, PlayerIndexEventArgs e)
        {
            DoCat(e);
        }

        private void DoCat(PlayerIndexEventArgs e)
        {
            if (!MainGame.GET.sharedSaveDevice.HasValidStorageDevice)
            {
                MainGame.GET.sharedSaveDevice.PromptForDevice();
                this.TryCat = true;
                return;
            }

            // Unlike All and Favorites, this path sets no fact list. It only queues the category
            // chooser and closes the menu.
            LoadingScreen.Load(true, e.PlayerIndex, CatergoryChooser.GET);
            ExitScreen();
            this.TryCat = false;
            this.IsFirstStartup = false;
        }

        private void Search(object sender, PlayerIndexEventArgs e)
        {
            DoSearch(e);
        }

        private void DoSearch(PlayerIndexEventArgs e)
        {
            if (!MainGame.GET.sharedSaveDevice.HasValidStorageDevice)
            {
                MainGame.GET.sharedSaveDevice.PromptForDevice();
                this.TrySearch = true;
                return;
            }

            LoadingScreen.Load(true, e.PlayerIndex, SearchScreen.GET);
            ExitScreen();

            this.TrySearch = false;
            this.IsFirstStartup = false;
        }


        private void Options(object sender, PlayerIndexEventArgs e)
        {
            // Options needs no storage device, so there is no prompt or retry flag here.
            LoadingScreen.Load(true, e.PlayerIndex, OptionsScreen.GET);
            ExitScreen();
        }

        private void Buy(object sender, PlayerIndexEventArgs e)
        {
            // The buy screen is put in buy mode before it is loaded. OnExitGame loads the same
            // screen in exit mode, so the mode has to be set on each visit.
            BuyScreen.GET.SetBuyMode();
            LoadingScreen.Load(true, e.PlayerIndex, BuyScreen.GET);
            ExitScreen();
        }

        /// <summary>
        /// While the screen is covered and unfocused, only the base update runs. That keeps the
        /// transition going, but valves, particles and storage retries all stop.
        /// </summary>
        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // When we leave go the menu we still continue to update it for the lovely transition
            // but we kill the particles
            if (otherScreenHasFocus && coveredByOtherScreen)
            {
                isleaveing = true;
                base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
                return;
            }
            isleaveing = false;


            try
            {
                // Waiting for the guide to close avoids calling PromptForDevice again while the
                // prompt is still open. If the device is still invalid, the Do method prompts
                // again and leaves its flag set.
                if (IsFirstStartup && !Guide.IsVisible)
                {
                    if (TryAll)
                    {
                        DoAll(new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));
                    }
                    if (TryFav)
                    {
                        DoFav(new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));
                    }
                    if (TryCat)
                    {
                        DoCat(new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));
                    }
                    if (TrySearch)
                    {
                        DoSearch(new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));
                    }
                }
            }
            catch (Exception)
            {
                
            }

            // Outside trial mode the entry at index 5 loses its text, so
            // RenderMenuTilesAndFireParticles skips it and the Exit entry moves up into its row.
            if (!Guide.IsTrialMode)
            {
                this.menuEntries[5].text = string.Empty;
            }

            // The particles, then both valves, then the base menu are advanced only on frames
            // where the screen is not covered.
            g_ParticleEmitters.GET.Update(in_GameTime);
            this.LeftValve.Update(in_GameTime);
            this.RightValve.Update(in_GameTime);
            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        #endregion
        #region Draw





        public override void Draw(GameTime in_GameTime)
        {
            // Update the alpha.
            this.ThisScreensWhite.A = this.TransitionAlpha;


            // With MenuTextOffset added, the title is drawn about (636, 120), centered on half its
            // measured size. During transitions it rises by up to 100 pixels.
            Vector2 MenuTitleDrawPosition = new Vector2(780, 70);


            Vector2 MenuTitleCenter = g_ContentLoader.GET.GameFont.MeasureString(menuTitle) / 2;
            Color titleColor = new Color(192, 192, 192, this.TransitionAlpha);
            Color titleShadowColor = new Color(0, 0, 0, this.TransitionAlpha);


            float MenuTitleScale = 1f;
            // We start at the first one
            Vector2 position = new Vector2(720, 100) + MenuTextOffset;

            // Total game seconds drive the gear rotation, so the gears swing whether or not the
            // selection changes.
            double time = in_GameTime.TotalGameTime.TotalSeconds;


            /*
             * Render to the first final texture
             */
            g_Camera2D.Device.SetRenderTarget(0, this.MainTarget);
            // The target must be cleared each frame because DiscardContents keeps no earlier
            // frame.
            g_Camera2D.Device.Clear(new Color(0, 0, 0, 255));
            g_Camera2D.SpriteBatch.Begin();
            g_Camera2D.RenderSprite(OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground], new Vector2(640, 360), 1, 0, ThisScreensWhite);
            g_Camera2D.SpriteBatch.Draw(this.Pipes, new Vector2(0, 0), null, new Color(255, 255, 255, this.TransitionAlpha), 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);


            // Adds a slide for each change
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            if (ScreenState == ScreenState.TransitionOn)
            {
                position.Y += transitionOffset * 256;
            }
            else
            {
                position.X += transitionOffset * 1000;
            }
            // This draws into the batch already begun above. The same transitionOffset is applied
            // again to each entry, so lower entries slide further.
            RenderMenuTilesAndFireParticles(in_GameTime, position, transitionOffset, titleColor, time);

            MenuTitleDrawPosition.Y -= transitionOffset * 100;
            // The shadow is drawn first, 5 pixels down and right, so the light text lands on top
            // of it.
            g_Camera2D.SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, menuTitle, MenuTitleDrawPosition + new Vector2(5, 5) + MenuTextOffset, titleShadowColor, 0, MenuTitleCenter, MenuTitleScale, SpriteEffects.None, 0);
            g_Camera2D.SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, menuTitle, MenuTitleDrawPosition + MenuTextOffset, titleColor, 0, MenuTitleCenter, MenuTitleScale, SpriteEffects.None, 0);




            // The batch is ended here because the valves render outside it, between the two sprite
            // passes.
            g_Camera2D.SpriteBatch.End();


            this.LeftValve.Render(this.TransitionAlpha);
            this.RightValve.Render(this.TransitionAlpha);


            // We have to trigger it before we render, but order the particles before render
            if (PeldezaMath.RandomFloat(100) > 50)
            {
                if (RightValve.State == ValveState.Open)
                {
                    g_ParticleEmitters.GET.GreySmoke.Trigger(new Vector2(964, 520));
                }

                if (RightValve.State == ValveState.Closed)
                {
                    g_ParticleEmitters.GET.GreySmoke.Trigger(new Vector2(1152, 270));
                }

                if (LeftValve.State == ValveState.Closed)
                {
                    g_ParticleEmitters.GET.GreySmoke.Trigger(new Vector2(130, 270));
                }

                if (LeftValve.State == ValveState.Open)
                {
                    g_ParticleEmitters.GET.GreySmoke.Trigger(new Vector2(321, 520));
                }
            }
            // Draw the particle effects for the title menus
            if (!isleaveing)
            {
                // Main-menu particles are drawn while MainTarget is still bound, so they become
                // part of the composed scene.
                g_ParticleEmitters.GET.RenderMainMenu(in_GameTime);
            }









            g_Camera2D.SpriteBatch.Begin();

            // MAIN MENU ANIMATION STUFF!!!
            g_Camera2D.SpriteBatch.Draw(this.Pipes, new Vector2(0, 0), null, new Color(255, 255, 255, (byte)(this.TransitionAlpha / 7f)), 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);

            // The heading uses a fixed alpha of 255, so it does not fade with the transition. It
            // is drawn at half scale, centered at (640, 113).
            g_Camera2D.SpriteBatch.Draw(this.HeadingTexture, new Vector2(640, 113), null, new Color(255, 255, 255, 255), 0, new Vector2(this.HeadingTexture.Width / 2.0f, this.HeadingTexture.Height / 2.0f), 0.5f, SpriteEffects.None, 0);



            g_Camera2D.SpriteBatch.End();

            // The second valve pass uses a third of the alpha, for example 255 / 3 = 85, on top of
            // the translucent pipes.
            this.LeftValve.Render((byte)(this.TransitionAlpha / 3f));
            this.RightValve.Render((byte)(this.TransitionAlpha / 3f));




            g_Camera2D.Device.SetRenderTarget(0, this.WarpTarget);
            // MainTarget is read only after WarpTarget is bound, once the main scene is complete.
            this.FinalMainTexture = this.MainTarget.GetTexture();
            g_Camera2D.Device.Clear(new Color(128, 128, 0, 255));


            // The warp pass follows the same leaving rule as the main particle pass. When the
            // screen is leaving, the warp texture holds only the clear colour.
            if (!isleaveing)
            {
                g_ParticleEmitters.GET.RenderMainMenuWarp(in_GameTime);
            }

            g_Camera2D.Device.SetRenderTarget(0, null);
            // Unbinding first returns drawing to the back buffer. The scene texture and the warp
            // texture are then handed to the shader for the single final draw.
            this.FinalWarpTexture = this.WarpTarget.GetTexture();
            RenderSpriteWithShader(this.ShaderWarp, new Vector2(0, 0), this.FinalMainTexture, this.FinalWarpTexture, new Vector2(0, 0));
        }




        /// <summary>
        /// Helper renders the menus and the particles
        /// </summary>
        private void RenderMenuTilesAndFireParticles(GameTime in_GameTime, Vector2 position, float transitionOffset, Color titleColor, double time)
        {

            // Entries with empty text are skipped entirely, including the 70-pixel step, so hiding
            // one entry closes the gap.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                if (string.IsNullOrEmpty(menuEntries[i].text) == false)
                {
                    // Increment the position.
                    if (ScreenState == ScreenState.TransitionOn)
                    {
                        // The offset builds up across entries. Transitioning on with an offset of
                        // 0.25, Draw already added 64, and each visible entry adds another 64 plus
                        // the 70-pixel row.
                        position.Y += transitionOffset * 256;
                    }
                    else
                    {

                        position.X -= transitionOffset * 256;
                    }

                    MenuEntry menuEntry = menuEntries[i];
                    // An entry counts as selected only while the screen is active, so an inactive
                    // menu shows still gears and no jets.
                    bool isSelected = IsActive && (i == selectedEntry);


                    // Draw the secondary box for the buttons
                    g_Camera2D.SpriteBatch.Draw(this.MainTextBack, position + new Vector2(134, 3) + MenuTextOffset, null, titleColor, 0f, new Vector2(512, 128), 0.3f, SpriteEffects.None, 0);



                    g_Controller.GET.IsButtonDown(Button.X);
                    if (isSelected)
                    {

                        // The random chance the particles will show
                        float rotateValue = ((float)Math.Sin(time * 2) * MathHelper.TwoPi + MathHelper.TwoPi) / 2;
                        if (!isleaveing && PeldezaMath.RandomFloat(100) > 50)
                        {
                            // A rising angle fires jets with positive X impulse from the right end
                            // of the row. A falling angle fires negative impulse from the left
                            // end. An unchanged angle fires nothing. The fifth emitter always gets
                            // a weaker impulse.
                            if (rotateValue > this.oldrotateValue)
                            {


                                g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = 300;
                                g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = 300;
                                g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = 300;
                                g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = 300;
                                g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = 200;
                                g_ParticleEmitters.GET.FireJet.Trigger(position + new Vector2(435, 2) + MenuTextOffset);
                            }
                            else if (rotateValue < oldrotateValue)
                            {
                                g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = -300;
                                g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = -300;
                                g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = -300;
                                g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = -300;
                                g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = -200;
                                g_ParticleEmitters.GET.FireJet.Trigger(position + new Vector2(-15, 2) + MenuTextOffset);
                            }
                        }

                        // The angle is only stored while some entry is selected, so the first
                        // selected frame compares against an older angle.
                        oldrotateValue = rotateValue;

                        // Both gears on the selected row turn by the same angle around their
                        // 32-by-32 centre. The gears on other rows are drawn unrotated.
                        g_Camera2D.SpriteBatch.Draw(Gear, position + new Vector2(20, 0) + MenuTextOffset, null, titleColor, rotateValue, new Vector2(32, 32), 0.4f, SpriteEffects.None, 0);
                        g_Camera2D.SpriteBatch.Draw(Gear, position + new Vector2(402, 0) + MenuTextOffset, null, titleColor, rotateValue, new Vector2(32, 32), 0.4f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        g_Camera2D.SpriteBatch.Draw(Gear, position + new Vector2(20, 0) + MenuTextOffset, null, titleColor, 0, new Vector2(32, 32), 0.4f, SpriteEffects.None, 0);
                        g_Camera2D.SpriteBatch.Draw(Gear, position + new Vector2(402, 0) + MenuTextOffset, null, titleColor, 0, new Vector2(32, 32), 0.4f, SpriteEffects.None, 0);
                    }

                    // Render the menu tile over the jet`
                    menuEntry.DrawMainMenu(this, position + new Vector2(211, 0) + MenuTextOffset, isSelected, in_GameTime);


                    // Move down for the next one
                    position.Y += 70;
                }
            }
        }

        /// <summary>
        /// The first texture is drawn through the effect. The second one is bound to sampler slot 1
        /// for the shader to read, and offset sets the shader's scroll, which Draw always passes as
        /// zero.
        /// </summary>
        private void RenderSpriteWithShader(Effect in_Effect, Vector2 in_Pos, Texture2D in_Texture2D, Texture2D in_SecondTexture2D, Vector2 offset)
        {
            // Blending is off so the composed frame replaces the back buffer outright. SaveState
            // restores the device state afterwards. Immediate draws each sprite at once, under the
            // effect begun below.
            g_Camera2D.SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.SaveState);
            in_Effect.Begin();
            in_Effect.CurrentTechnique.Passes[0].Begin();


            in_Effect.Parameters["DisplacementScroll"].SetValue(offset);
            // Slot 1 is used because SpriteBatch binds the drawn texture itself to slot 0.
            g_Camera2D.Device.Textures[1] = in_SecondTexture2D;

            g_Camera2D.SpriteBatch.Draw(in_Texture2D, in_Pos, Color.White);

            // With Immediate sorting the sprite is sent as soon as Draw is called, so the batch is
            // ended before the pass and effect end.
            g_Camera2D.SpriteBatch.End();

            in_Effect.CurrentTechnique.Passes[0].End();
            in_Effect.End();
        }
        #endregion
        #region Utils

        /// <summary>
        /// Checks to see if its at the edge of the screen
        /// </summary>
        private void CheckBounds(int i, int XMax, int YMax)
        {
            // Checkes it's within the bounds
            if (BubblePos[i].X < -XMax)
            {
                BubbleVelocity[i] = new Vector2(-BubbleVelocity[i].X, BubbleVelocity[i].Y);
                BubblePos[i] = new Vector2(-XMax, BubblePos[i].Y);
            }
            else if (BubblePos[i].X > XMax)
            {
                BubbleVelocity[i] = new Vector2(-BubbleVelocity[i].X, BubbleVelocity[i].Y);
                BubblePos[i] = new Vector2(XMax, BubblePos[i].Y);
            }
            if (BubblePos[i].Y < -YMax)
            {
                BubbleVelocity[i] = new Vector2(BubbleVelocity[i].X, -BubbleVelocity[i].Y);
                BubblePos[i] = new Vector2(BubblePos[i].X, -YMax);
            }
            else if (BubblePos[i].Y > YMax)
            {
                BubbleVelocity[i] = new Vector2(BubbleVelocity[i].X, -BubbleVelocity[i].Y);
                BubblePos[i] = new Vector2(BubblePos[i].X, YMax);
            }
        }

        #endregion

        #region Handle input & exit

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        protected void OnExitGame(object sender, PlayerIndexEventArgs e)
        {
            // Trial players are sent to the buy screen in exit mode instead of being asked to
            // confirm.
            if (Guide.IsTrialMode)
            {
                BuyScreen.GET.SetExitMode();
                LoadingScreen.Load(true, e.PlayerIndex, BuyScreen.GET);
                ExitScreen();
            }
            else
            {

                const string message = "Quit?";

                MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

                // Only acceptance has a handler, so declining leaves the menu as it was.
                confirmQuitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
                ScreenManager.AddScreen(confirmQuitMessageBox, e.PlayerIndex);
            }
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to exit" message box.
        /// </summary>
        private void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Accepting ends the whole game through the screen manager's game instance.
            ScreenManager.Game.Exit();
        }

        #endregion
    }
}
