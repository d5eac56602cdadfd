/*
 * The player opens the on-screen keyboard, the typed text is filtered, and the loaded facts are
 * searched for it; the matches go to the fact reader screen after a short delay. Update steps
 * through a small state machine kept in useKeyboardResult and KeyboardResultString. Pressing A
 * with no text starts keyboard input, GetKeyboardInput polls the asynchronous Guide call each
 * frame, and CheckText filters the returned text. Pressing A again writes the results into the
 * shared FactReader.CurrentGameFacts. While that list holds facts, searchTimer counts down and
 * then the screen switches to FactReader.GET once. Draw picks one of four overlays from the same
 * state.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using CONTENT = NORTALOR.CONTENT;
using CONTROLLERS = NORTALOR.CONTROLLERS;
using RENDERING_2D = NORTALOR.RENDERING_2D;
using MATH = NORTALOR.MATH;
using OUTPUT = NORTALOR.OUTPUT;

#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Lets the player type a search term and look up the facts that contain it.
    /// </summary>
    public class SearchScreen : MenuScreen
    {
        Texture2D MainTextBack;
        Texture2D OpenKeyboard;
        Texture2D Searching;
        Texture2D Confirm;
        Texture2D NoneFound;
        Texture2D PipeValve;

        /// <summary>
        /// Seconds left before switching to the fact reader. It counts down only while
        /// CurrentGameFacts holds facts, and -999 marks that the switch has already happened.
        /// </summary>
        private float searchTimer = 1.3f;

        /// <summary>
        /// Set when a search returns no facts. Draw then shows the NoneFound overlay together with
        /// the text that was searched.
        /// </summary>
        bool DidSearchFail = false;
        /// <summary>
        /// True while keyboard input is being requested or awaited. In that state Update polls
        /// GetKeyboardInput instead of reading the A and BACK buttons.
        /// </summary>
        bool useKeyboardResult = false;

        /// <summary>
        /// Its alpha is replaced with TransitionAlpha in every Draw, so every sprite and text fades
        /// with the screen transition.
        /// </summary>
        Color ThisScreensWhite = new Color(255, 255, 255, 255);

        static public SearchScreen GET;

        /// <summary>
        /// The filtered search text. Null means nothing has been typed, and most branches in Update
        /// and Draw test for that.
        /// </summary>
        string KeyboardResultString = null;

        /// <summary>
        /// Pending handle from BeginShowKeyboardInput. It is null whenever no keyboard request is
        /// outstanding.
        /// </summary>
        IAsyncResult KeyboardResult = null;

        #region Constructors and Initialization

        public SearchScreen()
            : base("Search")
        {
            // GET is overwritten by every new instance, so it always refers to the one built last.
            GET = this;
            // 0.5 * 2.4 gives a 1.2 second fade in each direction.
            TransitionOnTime = TimeSpan.FromSeconds(0.5f * 2.4f);
            TransitionOffTime = TimeSpan.FromSeconds(0.5f * 2.4f);

            OUTPUT.Log.Write("A search screen has been created");
        }

        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            MainTextBack = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("SearchBox");
            OpenKeyboard = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("SearchBringKeyboard");
            Searching = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("Searching");
            Confirm = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("SearchConfirm");
            NoneFound = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("SearchNoneFound");
            PipeValve = CONTENT.g_ContentLoader.GeneralContent.Load<Texture2D>("PipeValve");

            // Resetting elapsed time after the texture loads keeps the load time from being
            // counted as one long frame.
            ScreenManager.Game.ResetElapsedTime();
        }
        
        public override void UnloadContent()
        {

        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the state of the menu.
        /// </summary>
        public override void Update(GameTime in_GameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Buttons are read only while no keyboard request is active.
            if (!useKeyboardResult)
            {
                if (!IsExiting && (CONTROLLERS.g_Controller.GET.IsButtonDown(CONTROLLERS.Button.BACK) ||
                    CONTROLLERS.g_Controller.GET.IsButtonDown(CONTROLLERS.Button.B)))
                {
                    // B with text entered clears the search and stays on this screen. BACK, or B
                    // with nothing typed, returns to the main menu, once.
                    if (CONTROLLERS.g_Controller.GET.IsButtonDown(CONTROLLERS.Button.B) && KeyboardResultString != null)
                    {
                        DidSearchFail = false;
                        KeyboardResultString = null;
                        searchTimer = 0;
                        FactReader.CurrentGameFacts = null;
                    }
                    else
                    {
                        ExitScreen();
                        ScreenManager.AddScreen(MainMenuScreen.GET, null);
                    }
                }

                if (CONTROLLERS.g_Controller.GET.IsButtonDown(CONTROLLERS.Button.A))
                {
                    if (KeyboardResultString != null)
                    {
                        // The term is lowercased again because CheckText capitalised its first
                        // letter. Every game fact is searched for the lowercase text.
                        FactReader.CurrentGameFacts = OUTPUT.FactLoader.GET.ReturnAllFactsContaining(KeyboardResultString.ToLower(), OUTPUT.FactLoader.GET.ReturnAllGameFacts());
                        if (FactReader.CurrentGameFacts.Count < 1)
                            DidSearchFail = true;
                        else
                            searchTimer = MATH.PeldezaMath.RandomFloat(1.5f, 2);
                    }
                    else
                    {
                        // Clearing the handle and raising the flag makes the next Update call
                        // GetKeyboardInput, which opens the keyboard.
                        DidSearchFail = false;
                        KeyboardResult = null;
                        KeyboardResultString = null;
                        useKeyboardResult = true;
                    }
                }
            }
            else
            {
                // This returns null on each frame until the keyboard finishes.
                KeyboardResultString = GetKeyboardInput();
            }

            // B leaves keyboard mode at any point. This also runs on the same frame as the B
            // handling above.
            if (CONTROLLERS.g_Controller.GET.IsButtonDown(CONTROLLERS.Button.B))
            {
                useKeyboardResult = false;
            }

            // The text arrives while the flag is still set (GetKeyboardInput only clears it on
            // cancel), so the text is filtered exactly once here and keyboard mode ends.
            if (KeyboardResultString != null && useKeyboardResult)
            {
                useKeyboardResult = false;
                CheckText(ref KeyboardResultString);
            }

            if (FactReader.CurrentGameFacts != null && FactReader.CurrentGameFacts.Count > 0)
            {
                if (searchTimer > 0)
                    searchTimer -= (float)in_GameTime.ElapsedGameTime.TotalSeconds;
                // The lower bound stops this from firing again: after the switch the timer sits at
                // -999 while the facts list is still full.
                if (searchTimer <= 0 && searchTimer > -900)
                {
                    ExitScreen();
                    ScreenManager.AddScreen(FactReader.GET, null);
                    searchTimer =  -999;
                }
            }

            base.Update(in_GameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// The text is lowercased and every character outside a to z, 0 to 9, space, comma, hyphen
        /// and period is dropped. The first letter is then capitalised and the result cut to 16
        /// characters; for example "cats &amp; dogs!" becomes "Cats  dogs". Both callers pass the
        /// field itself by ref, so the writes to KeyboardResultString below change the same
        /// variable as the parameter. Running it again on its own output leaves the text unchanged.
        /// </summary>
        private void CheckText(ref string in_KeyboardResultString)
        {
            in_KeyboardResultString = in_KeyboardResultString.ToLower();
            for (int i = 0; i < in_KeyboardResultString.Length; i++)
            {
                if (in_KeyboardResultString[i] != 'a' && in_KeyboardResultString[i] != 'j' && in_KeyboardResultString[i] != 's'
                    && in_KeyboardResultString[i] != ' ' && in_KeyboardResultString[i] != 'b' && in_KeyboardResultString[i] != 'k'
                    && in_KeyboardResultString[i] != 't' && in_KeyboardResultString[i] != ',' && in_KeyboardResultString[i] != 'c'
                    && in_KeyboardResultString[i] != 'l' && in_KeyboardResultString[i] != 'u' && in_KeyboardResultString[i] != '-'
                    && in_KeyboardResultString[i] != 'd' && in_KeyboardResultString[i] != 'm' && in_KeyboardResultString[i] != 'v'
                    && in_KeyboardResultString[i] != '1' && in_KeyboardResultString[i] != 'e' && in_KeyboardResultString[i] != 'n'
                    && in_KeyboardResultString[i] != 'w' && in_KeyboardResultString[i] != '2' && in_KeyboardResultString[i] != 'f'
                    && in_KeyboardResultString[i] != 'o' && in_KeyboardResultString[i] != 'x' && in_KeyboardResultString[i] != '3'
                    && in_KeyboardResultString[i] != 'g' && in_KeyboardResultString[i] != 'p' && in_KeyboardResultString[i] != 'y'
                    && in_KeyboardResultString[i] != '4' && in_KeyboardResultString[i] != 'h' && in_KeyboardResultString[i] != 'q'
                    && in_KeyboardResultString[i] != 'z' && in_KeyboardResultString[i] != '5' && in_KeyboardResultString[i] != 'i'
                    && in_KeyboardResultString[i] != 'r' && in_KeyboardResultString[i] != '.' &&  in_KeyboardResultString[i] != '6'
                                                                                              &&  in_KeyboardResultString[i] != '7'
                                                                                              &&  in_KeyboardResultString[i] != '8'
                                                                                              &&  in_KeyboardResultString[i] != '9'
                                                                                              &&  in_KeyboardResultString[i] != '0' )
                {
                    in_KeyboardResultString = in_KeyboardResultString.Remove(i, 1);
                    // After Remove, the next character shifts into position i, so the index steps
                    // back to check it.
                    i--;
                }
            }
            // If every character was removed, the text becomes null, which Update and Draw treat
            // as nothing typed.
            if (in_KeyboardResultString.Length < 1)
            {
                in_KeyboardResultString = null;
                return;
            }

            char[] FirstLetter = in_KeyboardResultString.ToCharArray();
            char[] FirstLetterUpper = in_KeyboardResultString.ToUpper().ToCharArray();
            FirstLetter[0] = FirstLetterUpper[0];
            KeyboardResultString = new string(FirstLetter);

            if (KeyboardResultString.Length > 16)
            {
                // Only the first 16 characters are kept; a 20 character term loses its last 4.
                KeyboardResultString = KeyboardResultString.Remove(16, KeyboardResultString.Length - 16);
            }
        }

        /// <summary>
        /// Returns the typed text only on the frame the keyboard completes, and null otherwise,
        /// including while the keyboard is still open.
        /// </summary>
        public string GetKeyboardInput()
        {
            // A new request starts only when none is pending and the Guide is not already showing.
            if (KeyboardResult == null && !Guide.IsVisible)
            {
                var title = "Search";
                var description = "What would you like to search for?";

                var defaultText = ""; 
                KeyboardResult = Guide.BeginShowKeyboardInput(EasyStorage.g_Player.GET.ControllingPlayer, title, description, defaultText, null, null);
                useKeyboardResult = true;
            }
            else if (KeyboardResult != null && KeyboardResult.IsCompleted)
            {
                var text = Guide.EndShowKeyboardInput(KeyboardResult);
                KeyboardResult = null;
                // A cancelled keyboard returns null. Clearing the flag then stops Update from
                // polling and leaves the screen waiting for A again.
                if (text == null)
                    useKeyboardResult = false;

                return text;
            }

            return null;
        }

        public override void Draw(GameTime gameTime)
        {
            ThisScreensWhite.A = TransitionAlpha;
            RENDERING_2D.g_Camera2D.BeginHudRender();


            RENDERING_2D.g_Camera2D.RenderSprite(OptionsScreen.GET.Backgrounds[OptionsScreen.GET.CurrentBackground], new Vector2(640, 360), 1f, 0, ThisScreensWhite);
            RENDERING_2D.g_Camera2D.RenderSprite(MainTextBack, new Vector2(640, 360), 1f, 0, ThisScreensWhite);

            // Overlays in priority order: a failed search, then results waiting with the spinning
            // valve, then typed text waiting for confirmation, and otherwise the prompt to open
            // the keyboard.
            if (DidSearchFail == true)
            {
                RENDERING_2D.g_Camera2D.RenderText(KeyboardResultString, new Vector2(293, 315), new Vector2(1.2f, 1.2f), ThisScreensWhite);
                RENDERING_2D.g_Camera2D.RenderSprite(NoneFound, new Vector2(640, 360), 1f, 0, ThisScreensWhite);
            }
            else if (FactReader.CurrentGameFacts != null && FactReader.CurrentGameFacts.Count > 0)
            {
                RENDERING_2D.g_Camera2D.RenderText(KeyboardResultString, new Vector2(293, 315), new Vector2(1.2f, 1.2f), ThisScreensWhite);
                RENDERING_2D.g_Camera2D.RenderSprite(Searching, new Vector2(640, 360), 1f, 0f, ThisScreensWhite);
                // The rotation follows searchTimer * 3, so the valve turns as the timer counts
                // down.
                RENDERING_2D.g_Camera2D.RenderSprite(PipeValve, new Vector2(750, 490), 0.4f, searchTimer * 3f, ThisScreensWhite);
                
            }
            else if (KeyboardResultString != null && !Guide.IsVisible)
            {
                // The text is filtered during Draw too, on each frame it is shown. Filtering
                // already-filtered text changes nothing.
                CheckText(ref KeyboardResultString);
                RENDERING_2D.g_Camera2D.RenderText(KeyboardResultString, new Vector2(293, 315), new Vector2(1.2f, 1.2f), ThisScreensWhite);
                RENDERING_2D.g_Camera2D.RenderSprite(Confirm, new Vector2(640, 360), 1f, 0, ThisScreensWhite);
            }
            else
                RENDERING_2D.g_Camera2D.RenderSprite(OpenKeyboard, new Vector2(640, 360), 1f, 0, ThisScreensWhite);

            RENDERING_2D.g_Camera2D.EndRender();


            // While the screen is transitioning, the whole back buffer darkens by 255 -
            // TransitionAlpha, which deepens the fade.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }

        #endregion
    }
}
