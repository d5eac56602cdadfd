using System;
using NORTALOR.OUTPUT;
using NORTALOR.RENDERING_2D;
using NORTALOR.CONTENT;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    public class BackgroundScreen : GameScreen
    {
        /// <summary>
        /// Points to the most recently constructed background screen.
        /// </summary>
        public static BackgroundScreen GET;

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public BackgroundScreen()
        {
            GET = this;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            Log.Write("A background screen has been created");
        }


        /// <summary>
        /// Loads graphics content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
        }
        /// <summary>
        /// Unloads graphics content for this screen
        /// </summary>
        public override void UnloadContent()
        {
            //blank
        }

        #endregion


        #region Update and Draw

        /// <summary>
        /// Updates the background screen. Unlike most screens, this should not
        /// transition off even if it has been covered by another screen: it is
        /// supposed to be covered, after all! This overload forces the
        /// coveredByOtherScreen parameter to false in order to stop the base
        /// Update method wanting to transition off.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            //Fill the whole screen with the first background, faded by the transition
            Viewport viewport = g_Camera2D.Device.Viewport;
            Rectangle displayArea = new Rectangle(0, 0, viewport.Width, viewport.Height);
            // TransitionAlpha 0 draws black and 255 draws the image at full brightness.
            byte fade = TransitionAlpha;

            // With blending off, alpha is ignored and the image fully replaces the back buffer.
            // That is why the fade darkens the RGB channels instead of lowering alpha.
            g_Camera2D.SpriteBatch.Begin(SpriteBlendMode.None);
            // OptionsScreen.GET must already exist and hold at least one background.
            g_Camera2D.SpriteBatch.Draw(OptionsScreen.GET.Backgrounds[0],
                                         displayArea, new Color(fade, fade, fade));
            g_Camera2D.SpriteBatch.End();

        }
        #endregion
    }
}
