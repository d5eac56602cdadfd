#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// This screen is used to chose what catergory of facts you want to read
    /// </summary>
    public class CatergoryChooser : MenuScreen
    {
        //Singleton reference
        public static CatergoryChooser GET;

        //This screens main test field texture
        private Texture2D MainTextBack;
        //This screens main list of entries
        private List<MenuEntry> Entries;

        //This screens white color
        private Color ThisScreensWhite = new Color(255, 255, 255, 255);
        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public CatergoryChooser()
            : base("Catergory Chooser")
        {
            // The constructor sets the singleton, so the last instance built is the one GET
            // returns; MainGame builds one during LoadContent.
            GET = this;

            //Setup time stuff
            TransitionOnTime = TimeSpan.FromSeconds(1.2f);
            TransitionOffTime = TimeSpan.FromSeconds(1.2f);

            //Initialize entries list
            Entries = new List<MenuEntry>();

            //Create all the entries in the list
            for (int i = 0; i < (int)FactGame2.FactCatergory.MaxTypes; i++)
            {
                // Each entry's text is the name of FactCatergory value i, and CategoryEntrySelected
                // parses that text back into the enum.
                Entries.Add(new MenuEntry(((FactGame2.FactCatergory)i).ToString()));
                Entries[Entries.Count - 1].Selected += CategoryEntrySelected;
                MenuEntries.Add(Entries[Entries.Count - 1]);
            }

            NORTALOR.OUTPUT.Log.Write("A catergory chooser screen has been created");
        }
        #endregion

        //Helper funciton that converts a string to a name
        public static T StringToEnum<T>(string name)
        {
            // The match ignores case. Enum.Parse throws ArgumentException when the text names no
            // member.
            return (T)Enum.Parse(typeof(T), name, true);
        }

        #region Handle Input

        /// <summary>
        /// Event handler for when a catergory menu entry is selected.
        /// </summary>
        private void CategoryEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // This works only while the entry text is exactly an enum name, as set up in the
            // constructor.
            FactReader.CurrentGameFacts = NORTALOR.OUTPUT.FactLoader.GET.ReturnAllFactsOf(StringToEnum<FactGame2.FactCatergory>(((MenuEntry)(sender)).text), NORTALOR.OUTPUT.FactLoader.GET.ReturnAllGameFacts());
            LoadingScreen.Load(true, e.PlayerIndex, FactReader.GET);
        }
        #endregion

        /// <summary>
        /// Loads and initializes the content for the screen
        /// </summary>
        public override void LoadContent()
        {
            //Load the fact searching
            MainTextBack = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("SearchBox");
            //Reset the elapsed game time
            ScreenManager.Game.ResetElapsedTime();
        }

        /// <summary>
        /// Unloads the content for the screen.
        /// </summary>
        public override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the screen a chance to run any logic such as updating 
        /// what the screen looks like, and update elements
        /// </summary>
        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (!IsExiting && (NORTALOR.CONTROLLERS.g_Controller.GET.IsButtonDown(NORTALOR.CONTROLLERS.Button.BACK) || NORTALOR.CONTROLLERS.g_Controller.GET.IsButtonDown(NORTALOR.CONTROLLERS.Button.B)))
            {
                // The screen exits first and then the main menu singleton is pushed back, so the
                // two screens cross-fade; once it is leaving, another press adds no second menu.
                base.ExitScreen();
                ScreenManager.AddScreen(GameStateManagement.MainMenuScreen.GET, null);
            }

            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Renders the main text entry screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The alpha follows the transition, so the backdrop fades in step with the menu.
            ThisScreensWhite.A = this.TransitionAlpha;

            //Render the background stuff
            NORTALOR.RENDERING_2D.g_Camera2D.BeginHudRender();
            // 640,360 is the centre of the 1280x720 back buffer set in MainGame.
            NORTALOR.RENDERING_2D.g_Camera2D.RenderSprite(OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground], new Vector2(640, 360), 1, 0, ThisScreensWhite);
            NORTALOR.RENDERING_2D.g_Camera2D.EndRender();

            //Start pos of the menu
            Vector2 pos = new Vector2(250, 100);

            // Squaring eases the slide. At a TransitionPosition of 0.5, transitionOffset is 0.25, so
            // the menu sits 64 px left while coming on, or 128 px right while going off.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2f);

            // The menu comes on from the left and leaves to the right, travelling twice as far on
            // the way out.
            if (ScreenState == ScreenState.TransitionOn)
            {
                pos.X -= transitionOffset * 256f;
            }
            else
            {
                pos.X += transitionOffset * 512f;
            }

            NORTALOR.RENDERING_2D.g_Camera2D.SpriteBatch.Begin();

            //Loops through all the menu entries and renders them all
            for (int i = 0; i < menuEntries.Count; i++)
            {
                //Get the menu entry
                MenuEntry entry = menuEntries[i];

                //Check whether the menu is active
                bool isSelected = IsActive && i == selectedEntry;

                //Draw the menu entry
                entry.Draw(this, pos + new Vector2(390 * (i / 9), -entry.GetHeight() * 9 * (i / 9)), isSelected, gameTime);

                // Y keeps growing for all 27 entries, but the draw call uses i / 9 to move each
                // group of nine up by nine rows and 390 px right. For i = 9 that gives the top of
                // the second column.
                pos.Y += entry.GetHeight();
            }

            NORTALOR.RENDERING_2D.g_Camera2D.SpriteBatch.End();

            if (TransitionPosition > 0)
            {
                // The extra fade is applied only while not fully on, so a settled screen is never
                // darkened.
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
            }        
        }
    }
}
