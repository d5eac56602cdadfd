using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTROLLERS;
using NORTALOR.RENDERING_2D;
using NORTALOR.CONTENT;
using EasyStorage;

namespace GameStateManagement
{ 
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {


        #region Fields

        /// <summary>
        /// Shown text, including the usage prompt when it is added. MeasureString in Draw sizes the
        /// backdrop from this whole string.
        /// </summary>
        string message;

        Texture2D gradientTexture;

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion
        

        #region Initialization


        /// <summary>
        /// Constructor for creating a Messagebox wih Accept or Cancel functions
        /// </summary>
        public MessageBoxScreen(string message): this(message, true)
        { 
        
        }

        /// <summary>
        /// Constructor automatically includes the standard "A=ok, B=cancel"
        /// usage text prompt.
        /// </summary>
        public MessageBoxScreen(string message, bool includeUsageText)
        {
            if (includeUsageText)
            {
                // The prompt goes on its own line, so the measured height grows by one line and
                // the backdrop grows with it.
                this.message = message + "\n" +
                               "A = Ok B = Cancel";
            }
            else
            {
                this.message = message;
            }
            
            // As a popup, the screens underneath keep drawing. Draw dims them instead of hiding
            // them.
            IsPopup = true;
            
            // The 0.2 s transitions drive TransitionAlpha, which fades both the dimming and the
            // box itself.
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }


        /// <summary>
        /// Load graphics content for the message box.
        /// </summary>
        public override void LoadContent()
        {
            gradientTexture = g_ContentLoader
                .GeneralContent.Load<Texture2D>(@"Screens\gradient");
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(GameTime in_GameTime)
        {
            // Accept is tested first. If Accept and Cancel are both down in the same frame, only
            // Accepted is raised.
            if ( g_Controller.GET.IsMenuInputDown( g_Controller.MenuInput.Accept ) )
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted!=null)
                    Accepted(this, new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));

                // The event is raised before ExitScreen, so handlers run while this box is still
                // in the screen list.
                ExitScreen();
            }
            else if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Cancel))
            {   
                // Raise the cancelled event, then exit the message box.
                if (Cancelled!=null)
                    Cancelled(this, new PlayerIndexEventArgs(g_Player.GET.ControllingPlayer));

                ExitScreen();
            }
        }


        #endregion


        #region Draw

        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darken down any other screens that were drawn beneath the popup 
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            //Get the Font size of the current text
            Viewport viewport = g_Camera2D.Device.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = g_ContentLoader.GET.GameFont.MeasureString(message);
            // Centres the text. With a 1280x720 viewport and 400x60 text, the text starts at (440,
            // 330).
            Vector2 textPosition = (viewportSize - textSize) / 2;

            //Underlay the Text Backdrop
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32,
                                                          (int)textPosition.Y - 16,
                                                          (int)textSize.X + 64,
                                                          (int)textSize.Y + 32);


            // Alpha follows the transition, so the box fades in and out with the dimmed screens.
            Color color = new Color(255, 255, 255, TransitionAlpha);

            //Draw the backdrop and text
            g_Camera2D.SpriteBatch.Begin();
            // The backdrop pads the text by 32 px left and right and 16 px top and bottom. For
            // 400x60 text at (440, 330) it covers (408, 314) to (872, 406).
            g_Camera2D.SpriteBatch.Draw(gradientTexture, backgroundRectangle, color);
            g_Camera2D.SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, message, textPosition, color);
            g_Camera2D.SpriteBatch.End();
        }


        #endregion
    }
}
