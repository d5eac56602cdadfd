/*
 * Runs the options menu, where left and right presses cycle the font, the background, the music
 * and effect volumes and the text animation flag, and each press fires a burst of jet particles
 * beside the row. The settings live in public fields of the instance stored in GET. Choosing Back,
 * or pressing BACK or B, leaves the screen, calls SaveSettings and adds the main menu again. Draw
 * rewrites the entry labels from those fields every frame. It renders the scene into MainTarget
 * and the warp particles into WarpTarget, then blends both onto the back buffer through the Warp
 * shader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using CastleCrushers.Source;
using NORTALOR.MATH;
using NORTALOR.RENDERING_2D;
using NORTALOR.OUTPUT;
using NORTALOR.CONTENT;
using NORTALOR.CONTROLLERS;

namespace GameStateManagement
{
    /// <summary>
    /// The options screen is brought up over the top of the main menu
    /// screen, and gives the user a chance to configure the game
    /// in various hopefully useful ways.
    /// </summary>
    public class OptionsScreen : MenuScreen
    {
        /// <summary>
        /// Set in the constructor to the newest instance. Draw reads Backgrounds and
        /// CurrentBackground through this field, not through this, so building a second
        /// OptionsScreen changes what the first one draws.
        /// </summary>
        public static OptionsScreen GET;

        public float CurrentFontSize = 0.76f;

        public float CurrentMainMenuFontSize = 0.65f;
        public float CurrentOtherMenuFontSize = 0.65f;

        /// <summary>
        /// Both volumes stay between 0 and 1. MusicLOR and EffectLOR move them in steps of 0.05 and
        /// clamp them at either end.
        /// </summary>
        public float CurrentMusicVolume = 0.5f;
        public float CurrentSoundVolume = 1.0f;
        public bool CurrentIsTextAnimationOn = true;

        /// <summary>
        /// Draw writes TransitionAlpha into A each frame. Every sprite and text tinted with it then
        /// fades along with the screen transition.
        /// </summary>
        Color ThisScreensWhite = new Color(255, 255, 255, 255);

        /// <summary>
        /// Holds the eight textures loaded in the constructor. Its Count sets the wrap point in
        /// BackgroundLOR.
        /// </summary>
        public List<Texture2D> Backgrounds;
        Texture2D OptionTextBack;
        /// <summary>
        /// Starts at 0 and always indexes Backgrounds. BackgroundLOR wraps it at both ends.
        /// </summary>
        public int CurrentBackground;

        #region Initialization
        public OptionsScreen()
            : base("Options")
        {
            GET = this;

            this.TransitionOnTime = TimeSpan.FromSeconds(1.2f);
            this.TransitionOffTime = TimeSpan.FromSeconds(1.2f);

            Backgrounds = new List<Texture2D>();
            // Loads "Backgrounds/Back0" through "Backgrounds/Back7". Changing the count of 8
            // changes how many backgrounds the player can cycle through.
            for (int i = 0; i < 8; i++)
            {
                Backgrounds.Add(g_ContentLoader.GeneralContent.Load<Texture2D>("Backgrounds/Back" + i));
            }

            OptionTextBack = g_ContentLoader.GeneralContent.Load<Texture2D>("OptionTextBack");

            MenuEntry FontSizeMenuEntry = new MenuEntry("Font");
            MenuEntry BackgroundMenuEntry = new MenuEntry("Background");
            
            MenuEntry MusicVolumeMenuEntry = new MenuEntry("Music Volume");
            MenuEntry EffectsVolumeMenuEntry = new MenuEntry("Effect Volume");
            MenuEntry TextAnimationsMenuEntry = new MenuEntry("Text Animations");

            // Empty entries draw no backdrop. Draw only moves down by a fraction of their height,
            // which leaves a gap before Back.
            MenuEntry MenuEntryBlank1 = new MenuEntry("");
            MenuEntry MenuEntryBlank2 = new MenuEntry("");

            // Back ends up at index 7. Draw tests for that index to give this row steady smoke on
            // both sides.
            MenuEntry back = new MenuEntry("Back");

            // Hook up menu event handlers.
            FontSizeMenuEntry.LeftOrRightSelected += FontLOR;
            BackgroundMenuEntry.LeftOrRightSelected += BackgroundLOR;
            MusicVolumeMenuEntry.LeftOrRightSelected += MusicLOR;
            EffectsVolumeMenuEntry.LeftOrRightSelected += EffectLOR;
            TextAnimationsMenuEntry.LeftOrRightSelected += TextLOR;
            // The Text Animations entry toggles on select as well as on left or right.
            TextAnimationsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(OnAnimationPress);
            back.Selected += OnExitOptions;

            // Add entries to the menu.
            MenuEntries.Add(FontSizeMenuEntry);
            MenuEntries.Add(BackgroundMenuEntry);
            MenuEntries.Add(MusicVolumeMenuEntry);
            MenuEntries.Add(EffectsVolumeMenuEntry);
            MenuEntries.Add(TextAnimationsMenuEntry);

            MenuEntries.Add(MenuEntryBlank1);
            MenuEntries.Add(MenuEntryBlank2);

            MenuEntries.Add(back);
            
            // Both targets match the camera's screen size. MainTarget receives the scene and
            // WarpTarget the distortion particles, and Draw combines them.
            WarpTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, SurfaceFormat.Color, RenderTargetUsage.DiscardContents);
            MainTarget = new RenderTarget2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, SurfaceFormat.Color, RenderTargetUsage.DiscardContents);

            ShaderWarp = g_ContentLoader.GeneralContent.Load<Effect>("Shaders/Warp");

            // Draw replaces both fields each frame with GetTexture results from the render
            // targets.
            FinalWarpTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, TextureUsage.None, SurfaceFormat.Color);
            FinalMainTexture = new Texture2D(g_Camera2D.Device, (int)g_Camera2D.ScreenWidth, (int)g_Camera2D.ScreenHeight, 1, TextureUsage.None, SurfaceFormat.Color);

            Log.Write("A options screen has been created");
        }
        protected void OnAnimationPress(object sender, PlayerIndexEventArgs e)
        {
            CurrentIsTextAnimationOn = !CurrentIsTextAnimationOn;
        }
        #endregion

        #region Handle Input

        /// <summary>
        /// Triggers FireJet three times at Pos, with the X release impulse of the jet's five
        /// emitters set to full, half and quarter power. For 400 the bursts get 400, 200 and 100.
        /// The emitters keep the quarter value after the call.
        /// </summary>
        private void FireRight(float FirePower, Vector2 Pos)
        {
            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = FirePower;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = FirePower;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = FirePower;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = FirePower;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = FirePower;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);

            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = FirePower / 2; ;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = FirePower / 2;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = FirePower / 2;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = FirePower / 2;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = FirePower / 2;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);

            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = FirePower / 4;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = FirePower / 4;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = FirePower / 4;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = FirePower / 4;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = FirePower / 4;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);
        }

        /// <summary>
        /// Mirrors FireRight with negative X impulses. For 400 the bursts get -400, -200 and -100,
        /// which pushes particles to the left.
        /// </summary>
        private void FireLeft(float FirePower, Vector2 Pos)
        {
            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = -FirePower;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = -FirePower;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = -FirePower;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = -FirePower;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = -FirePower;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);

            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = -FirePower / 2; ;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = -FirePower / 2;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = -FirePower / 2;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = -FirePower / 2;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = -FirePower / 2;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);

            g_ParticleEmitters.GET.FireJet[0].ReleaseImpulse.X = -FirePower / 4;
            g_ParticleEmitters.GET.FireJet[1].ReleaseImpulse.X = -FirePower / 4;
            g_ParticleEmitters.GET.FireJet[2].ReleaseImpulse.X = -FirePower / 4;
            g_ParticleEmitters.GET.FireJet[3].ReleaseImpulse.X = -FirePower / 4;
            g_ParticleEmitters.GET.FireJet[4].ReleaseImpulse.X = -FirePower / 4;

            g_ParticleEmitters.GET.FireJet.Trigger(Pos);
        }

        /// <summary>
        /// Steps the shared font index and wraps it. With three fonts, right from 2 gives 0 and
        /// left from 0 gives 2. The sender is cast with as MenuEntry to read its LastYPos, so the
        /// burst comes out at x 930 for right and x 350 for left, level with the row.
        /// </summary>
        void FontLOR(object sender, PlayerIndexWithBoolEventArgs e)
        {
            if(e.isRight)
            {
                g_ContentLoader.GET.CurrentFont++;
                if (g_ContentLoader.GET.CurrentFont >= g_ContentLoader.GET.GameFonts.Count)
                {
                    g_ContentLoader.GET.CurrentFont = 0;
                }
                FireRight(400, new Vector2(930, (sender as MenuEntry).LastYPos));
            }
            else
            {
                g_ContentLoader.GET.CurrentFont--;
                if (g_ContentLoader.GET.CurrentFont < 0)
                {
                    g_ContentLoader.GET.CurrentFont = g_ContentLoader.GET.GameFonts.Count-1;
                }
                FireLeft(400, new Vector2(350, (sender as MenuEntry).LastYPos));
            }
        }

        /// <summary>
        /// Wraps CurrentBackground like FontLOR wraps the font index. With eight backgrounds, right
        /// from 7 gives 0 and left from 0 gives 7.
        /// </summary>
        void BackgroundLOR(object sender, PlayerIndexWithBoolEventArgs e)
        {
            if (e.isRight)
            {
                CurrentBackground++;
                if (CurrentBackground>Backgrounds.Count-1)
                {
                    CurrentBackground = 0;
                }

                FireRight(400, new Vector2(930, (sender as MenuEntry).LastYPos));
            }
            else
            {
                CurrentBackground--;
                if (CurrentBackground < 0)
                {
                    CurrentBackground = Backgrounds.Count-1;
                }

                FireLeft(400, new Vector2(350, (sender as MenuEntry).LastYPos));
            }
        }

        /// <summary>
        /// Moves the music volume by 0.05 and clamps it to 0..1. Starting from 0.5, ten right
        /// presses reach 1.0, and more presses keep it there. Draw rounds the value to a whole
        /// percent for display.
        /// </summary>
        void MusicLOR(object sender, PlayerIndexWithBoolEventArgs e)
        {
            if (e.isRight)
            {
                 CurrentMusicVolume += 0.05f;
                 if (CurrentMusicVolume > 1.0f)
                 {
                     CurrentMusicVolume = 1.0f;
                 }

                 FireRight(400, new Vector2(930, (sender as MenuEntry).LastYPos));
            }
            else
            {
                CurrentMusicVolume -= 0.05f;
                if (CurrentMusicVolume < 0.0f)
                {
                    CurrentMusicVolume = 0.0f;
                }

                FireLeft(400, new Vector2(350, (sender as MenuEntry).LastYPos));
            }
        }
        /// <summary>
        /// Same stepping and clamping as MusicLOR, applied to CurrentSoundVolume.
        /// </summary>
        void EffectLOR(object sender, PlayerIndexWithBoolEventArgs e)
        {
            if (e.isRight)
            {
                CurrentSoundVolume += 0.05f;
                if (CurrentSoundVolume > 1.0f)
                {
                    CurrentSoundVolume = 1.0f;
                }

                FireRight(400, new Vector2(930, (sender as MenuEntry).LastYPos));
            }
            else
            {
                CurrentSoundVolume -= 0.05f;
                if (CurrentSoundVolume < 0.0f)
                {
                    CurrentSoundVolume = 0.0f;
                }

                FireLeft(400, new Vector2(350, (sender as MenuEntry).LastYPos));
            }
        }
        /// <summary>
        /// Both directions flip the flag; only the side of the particle burst differs.
        /// </summary>
        void TextLOR(object sender, PlayerIndexWithBoolEventArgs e)
        {
            if (e.isRight)
            {
                CurrentIsTextAnimationOn = !CurrentIsTextAnimationOn;

                FireRight(400, new Vector2(930, (sender as MenuEntry).LastYPos));
            }
            else
            {
                CurrentIsTextAnimationOn = !CurrentIsTextAnimationOn;

                FireLeft(400, new Vector2(350, (sender as MenuEntry).LastYPos));
            }
        }
        /// <summary>
        /// Update repeats these same steps for BACK and B. It checks IsExiting first, so a held
        /// button does not add the main menu again.
        /// </summary>
        protected void OnExitOptions(object sender, PlayerIndexEventArgs e)
        {
            ExitScreen();
            FactGame2.MainGame.GET.SaveSettings();
            
            ScreenManager.AddScreen(MainMenuScreen.GET);
        }
        #endregion

        #region Draw
        /// <summary>
        /// Resets the game's elapsed time once loading is done, so the timing loop does not try to
        /// catch up on the time that loading took.
        /// </summary>
        public override void LoadContent()
        {
            ScreenManager.Game.ResetElapsedTime();
        }
        public override void UnloadContent()
        {
        }
        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus,
                                                           bool coveredByOtherScreen)
        {
            // A back or B press leaves this screen the same way as choosing Back; once it is
            // leaving, another press adds no second main menu.
            if (!IsExiting && (g_Controller.GET.IsButtonDown(Button.BACK) || g_Controller.GET.IsButtonDown(Button.B)))
            {
                ExitScreen();
                FactGame2.MainGame.GET.SaveSettings();

                ScreenManager.AddScreen(MainMenuScreen.GET);
            }

            // The particles advance here every frame while this screen updates, transitions
            // included. Without this call the jets and smoke triggered by Draw and the handlers
            // would not move.
            g_ParticleEmitters.GET.Update(in_GameTime);

            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        public override void Draw(GameTime in_GameTime)
        {
            ThisScreensWhite.A = this.TransitionAlpha;

            g_Camera2D.Device.SetRenderTarget(0, MainTarget);
            g_Camera2D.Device.Clear(new Color(0, 0, 0, 255));

            g_Camera2D.BeginHudRender();

            // The background is drawn through GET, which holds the newest instance.
            g_Camera2D.RenderSprite(GET.Backgrounds[GET.CurrentBackground], new Vector2(640, 360), 1.0f, 0, ThisScreensWhite);

            // Make sure our entries are in the right place before we draw them.
            Vector2 position = new Vector2(640, 230);
            

            // Squaring TransitionPosition eases the slide. At 0.5 the offset is 0.25, which shifts
            // the entries 64 pixels right while coming on and 128 pixels left while going off.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            g_Camera2D.RenderTextCentered("Options", new Vector2(640.0f, 120.0f), new Vector2(1.0f, 1.0f), ThisScreensWhite);

            g_Camera2D.EndRender();

            // Hack to set texts!!!!!!!!!!!!
            menuEntries[0].text = "Font " + (g_ContentLoader.GET.CurrentFont + 1);
            menuEntries[1].text = "Background " + (CurrentBackground + 1);

            // Divides by 1 and multiplies by 100, then rounds to a whole percent. For example,
            // 0.55 shows as "Music Volume 55%".
            menuEntries[2].text = "Music Volume " + Math.Round((CurrentMusicVolume / 1f * 100),0) + "%";
            menuEntries[3].text = "Sound Effect Volume " + Math.Round((CurrentSoundVolume / 1f * 100), 0) + "%";

            if (CurrentIsTextAnimationOn)
            {
                menuEntries[4].text = "Animate Text : On";
            }
            else
            {
                menuEntries[4].text = "Animate Text : Off";
            }

            // Entries slide in from the right when the screen comes on. When it goes off they
            // slide twice as far, toward the left.
            if (ScreenState == ScreenState.TransitionOn)
            {
                position.X += transitionOffset * 256;
            }
            else
            {
                position.X -= transitionOffset * 512;
            }

            g_Camera2D.SpriteBatch.Begin();
            // Draw each entry.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                // Blank rows add only GetHeight()/2.5 to Y and draw no backdrop.
                if (string.IsNullOrEmpty(menuEntry.text))
                {
                    position.Y += menuEntry.GetHeight() / 2.5f;
                }
                else
                {
                    // Draws the row backdrop 26 pixels below the entry position. The texture is
                    // centered on origin (512, 128) and scaled by 0.6 across and 0.4 down.
                    g_Camera2D.SpriteBatch.Draw(OptionTextBack, position + new Vector2(0, 26), null, ThisScreensWhite, 0, new Vector2(512, 128), new Vector2(0.6f, 0.4f),
                                 SpriteEffects.None, 0);

                    // Index 7 is Back, which smokes on both sides every frame. Other rows smoke on
                    // each side only when Next(0,100) returns 71 to 99, a 29 in 100 chance per
                    // side per frame.
                    if (i == 7)
                    {
                        g_ParticleEmitters.GET.GreySmoke.Trigger(position + new Vector2(290f, 26f));
                        g_ParticleEmitters.GET.GreySmoke.Trigger(position + new Vector2(-290f, 26f));
                    }
                    else
                    {
                        if (PeldezaMath.Rand.Next(0, 100) > 70)
                        {
                            g_ParticleEmitters.GET.GreySmoke.Trigger(position + new Vector2(290f, 26f));
                        }
                        if (PeldezaMath.Rand.Next(0, 100) > 70)
                        {
                            g_ParticleEmitters.GET.GreySmoke.Trigger(position + new Vector2(-290f, 26f));
                        }
                    }
                    
                    // An entry shows as selected only while the screen is active.
                    bool isSelected = IsActive && (i == selectedEntry);

                    menuEntry.DrawOptionsMenu(this, position, isSelected, in_GameTime);

                    position.Y += (menuEntry.GetHeight() / 3.5f) + 36;
                }
            }

            g_Camera2D.SpriteBatch.End();

            // The menu particles are drawn after the sprite batch ends, so they land on top of the
            // entries in MainTarget.
            g_ParticleEmitters.GET.RenderMainMenu(in_GameTime);
            
            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0)
            {
                // MainTarget is still bound here, so the fade darkens the captured scene before
                // the warp pass.
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
            }

            // MainTarget's contents are read only after another target is bound.
            g_Camera2D.Device.SetRenderTarget(0, WarpTarget);
            FinalMainTexture = MainTarget.GetTexture();
            g_Camera2D.Device.Clear(new Color(128, 128, 0, 255));

            // Only the warp particles go into WarpTarget. The Warp shader receives this texture as
            // its second input.
            g_ParticleEmitters.GET.RenderMainMenuWarp(in_GameTime);

            // Binding null returns drawing to the back buffer. WarpTarget is read only after that
            // switch.
            g_Camera2D.Device.SetRenderTarget(0, null);
            FinalWarpTexture = WarpTarget.GetTexture();

            // The scene texture is drawn through the Warp shader, with the warp texture in texture
            // slot 1 and a zero DisplacementScroll.
            RenderSpriteWithShader(ShaderWarp, Vector2.Zero, FinalMainTexture, FinalWarpTexture, Vector2.Zero);
        }
        /// <summary>
        /// Draws in_Texture2D at in_Pos through the first pass of in_Effect. in_SecondTexture2D
        /// goes in device texture slot 1, and offset goes in the shader's DisplacementScroll
        /// parameter. Blending is off, so the drawn texture covers whatever is already in the
        /// target.
        /// </summary>
        void RenderSpriteWithShader(Effect in_Effect, Vector2 in_Pos, Texture2D in_Texture2D, Texture2D in_SecondTexture2D, Vector2 offset)
        {
            // SaveState keeps the device state changed by this shader draw from leaking into later
            // frames. Immediate draws each sprite at once, under the effect begun below.
            g_Camera2D.SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.SaveState);

            in_Effect.Begin();
            in_Effect.CurrentTechnique.Passes[0].Begin();

            in_Effect.Parameters["DisplacementScroll"].SetValue(offset);
            g_Camera2D.Device.Textures[1] = in_SecondTexture2D;
            g_Camera2D.SpriteBatch.Draw(in_Texture2D, in_Pos, Color.White);

            // The sprite batch ends before the pass and the effect end, which keeps the draw
            // inside the active pass.
            g_Camera2D.SpriteBatch.End();

            in_Effect.CurrentTechnique.Passes[0].End();
            in_Effect.End();
        }
        #endregion

        /// <summary>
        /// Recreated nowhere in the shown code after the constructor, so both targets keep the
        /// screen size they had when the screen was built.
        /// </summary>
        public RenderTarget2D WarpTarget;
        public RenderTarget2D MainTarget;

        /// <summary>
        /// Loaded from "Shaders/Warp". RenderSpriteWithShader needs it to have a DisplacementScroll
        /// parameter and at least one pass in its current technique.
        /// </summary>
        public Effect ShaderWarp;

        public Texture2D FinalWarpTexture;
        public Texture2D FinalMainTexture;
    }
}
