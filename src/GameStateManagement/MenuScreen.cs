/*
 * Turns controller input into a selected position in a list of menu entries, plays the menu
 * sounds, and passes Accept, Left/Right and Cancel on to the selected entry or to overridable
 * handlers. HandleInput first picks which gamepad owns the menu, then moves selectedEntry, then
 * dispatches actions. Update tells each entry whether it is selected, and Draw stacks the entries
 * and slides them and the title during transitions. selectedEntry and the two hold timers are
 * shared between input frames, and HandleInput's movement runs before its actions, so an action
 * sees the position chosen in the same frame.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using NORTALOR;
using NORTALOR.CONTROLLERS;
using NORTALOR.RENDERING_2D;
using NORTALOR.CONTENT;
using FactGame2;

namespace GameStateManagement {
    /// <summary>
    /// Base class for screens that contain a menu of options. The user can
    /// move up and down to select an entry, or cancel to back out of the screen.
    /// </summary>
    public abstract class MenuScreen : GameScreen {
        #region Fields
        /// <summary>
        /// Seconds between repeated steps while a direction is held.
        /// </summary>
        private const float ButtonHoldTime = 0.2f;
        /// <summary>
        /// Up and Down moves step over entries whose text is null or empty, so an entry with blank
        /// text acts as a spacer that cannot be selected with those inputs.
        /// </summary>
        public List<MenuEntry> menuEntries = new List<MenuEntry>();
        /// <summary>
        /// Index into menuEntries, starting at 0. Nothing checks that the first entry has text.
        /// </summary>
        public int selectedEntry = 0;
        public string menuTitle;

        /// <summary>
        /// Gets the list of menu entries, so derived classes can add
        /// or change the menu contents.
        /// </summary>
        protected IList<MenuEntry> MenuEntries {
            // Returns the same list object as menuEntries, so changes made through this property
            // change the menu itself.
            get { return menuEntries; }
        }
        #endregion
        #region Initialization
        /// <summary>
        /// Constructor.
        /// </summary>
        public MenuScreen(String menuTitle) {
            this.menuTitle = menuTitle;

            // Both transitions last half a second. Draw uses the resulting TransitionPosition and
            // TransitionAlpha.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }
        #endregion
        #region Updating
        /// <summary>
        /// Seconds that Up has been held since the last repeated step.
        /// </summary>
        private float TimeHeldUp;
        /// <summary>
        /// Seconds held for Down, and also for the Right and Left holds, which add to this same
        /// timer.
        /// </summary>
        private float TimeHeldDown;
        /// <summary>
        /// Once true, the gamepad scan never runs again on this screen instance.
        /// </summary>
        private bool hasPlayerbeenset = false;

        public override void HandleInput(GameTime in_GameTime) {

            // Until some pad presses a menu button, every connected pad is polled each frame. The
            // pads are checked Four, Three, Two, One.
            if (!hasPlayerbeenset) {
                if (GamePad.GetState(PlayerIndex.Four).IsConnected) {
                    if (GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.DPadUp) || GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.DPadDown) ||
                        GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.A) || GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.B) ||
                         GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.LeftThumbstickDown) || GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        // Writes to the shared player record. HandleInput later reads this value
                        // as playerIndex and passes it to entries.
                        EasyStorage.g_Player.GET.ControllingPlayer = PlayerIndex.Four;
                        hasPlayerbeenset = true;
                    }
                }
                if (GamePad.GetState(PlayerIndex.Three).IsConnected) {
                    if (GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.DPadUp) || GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.DPadDown) ||
                        GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.A) || GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.B) ||
                         GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.LeftThumbstickDown) || GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        EasyStorage.g_Player.GET.ControllingPlayer = PlayerIndex.Three;
                        hasPlayerbeenset = true;
                    }
                }
                if (GamePad.GetState(PlayerIndex.Two).IsConnected) {
                    if (GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.DPadUp) || GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.DPadDown) ||
                        GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.A) || GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.B) ||
                         GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.LeftThumbstickDown) || GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        EasyStorage.g_Player.GET.ControllingPlayer = PlayerIndex.Two;
                        hasPlayerbeenset = true;
                    }
                }
                // Pad One is checked last, so if several pads press in the same frame, the
                // lowest-numbered pad is assigned. For example, if pads Two and Four both press A,
                // Four is assigned first and then replaced by Two.
                if (GamePad.GetState(PlayerIndex.One).IsConnected) {
                    if (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.DPadUp) || GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.DPadDown) ||
                        GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.A) || GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.B) ||
                         GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.LeftThumbstickDown) || GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.LeftThumbstickUp))
                    {
                        EasyStorage.g_Player.GET.ControllingPlayer = PlayerIndex.One;
                        hasPlayerbeenset = true;
                    }
                }
            }

            // Movement needs at least two entries. With zero or one entry, only the Accept, Left,
            // Right and Cancel dispatch below runs.
            if (menuEntries != null && menuEntries.Count > 1)
            {
                if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Up)) {
                    // Steps at least once and keeps stepping while the entry's text is blank,
                    // wrapping from 0 to the last index. With four entries, selection 0 and entry
                    // 3 blank, it goes to 3 and then to 2. The sound plays for every step,
                    // including skipped entries.
                    do {
                        selectedEntry--;
                        MainGame.GET.MenuUp.Play(OptionsScreen.GET.CurrentSoundVolume, 0.2f, 0.0f);
                        if (selectedEntry < 0)
                            selectedEntry = menuEntries.Count - 1;
                    } while (String.IsNullOrEmpty(menuEntries[selectedEntry].text));
                }
                else if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Down)) {
                    // Mirror of Up, wrapping from the last index back to 0.
                    do {
                        selectedEntry++;
                        MainGame.GET.MenuDown.Play(OptionsScreen.GET.CurrentSoundVolume, -0.2f, 0.0f);
                        if (selectedEntry >= menuEntries.Count)
                            selectedEntry = 0;
                    } while (String.IsNullOrEmpty(menuEntries[selectedEntry].text));
                }
                else if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Right))
                {
                    // Pages forward nine entries only if the target exists. With 20 entries, 5
                    // goes to 14 but 15 stays put. The jump does not skip blank entries.
                    if (selectedEntry + 9 < menuEntries.Count)
                    {
                        selectedEntry += 9;
                        MainGame.GET.MenuUp.Play(OptionsScreen.GET.CurrentSoundVolume, 0.2f, 0.0f);

                        if (selectedEntry >= menuEntries.Count)
                            selectedEntry = 0;
                    }
                }
                else if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Left)) {
                    // Pages back only if the target exists. 12 goes to 3 and 9 to 0, but 5 stays
                    // put.
                    if (selectedEntry - 9 >= 0) {
                        selectedEntry -= 9;
                        MainGame.GET.MenuDown.Play(OptionsScreen.GET.CurrentSoundVolume, -0.2f, 0.0f);

                        if (selectedEntry >= menuEntries.Count)
                            selectedEntry = 0;
                    }
                }

                // Hold repeat: elapsed frame time is added each pass, and once it passes 0.2
                // seconds the selection moves one entry and the timer resets. At the top it clamps
                // instead of wrapping: 0 becomes -1 and then 0 again.
                if (g_Controller.GET.IsMenuInputHeld(g_Controller.MenuInput.Up)) {

                    do {
                        // If a step lands on a blank entry, the loop adds the same frame's elapsed
                        // time on each pass until the threshold is crossed again. At 0.016 seconds
                        // per frame, that takes 13 passes within this one call.
                        TimeHeldUp += (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                        if (TimeHeldUp > ButtonHoldTime) {
                            TimeHeldUp = 0.0f;
                            selectedEntry--;
                            MainGame.GET.MenuUp.Play(OptionsScreen.GET.CurrentSoundVolume, 0.2f, 0.0f);
                            if (selectedEntry < 0)
                                selectedEntry++;
                        }

                    } while (String.IsNullOrEmpty(menuEntries[selectedEntry].text));
                }
                else if (g_Controller.GET.IsMenuInputHeld(g_Controller.MenuInput.Down)) {

                    // Same hold repeat as Up, clamping at the last index instead of wrapping.
                    do {
                        TimeHeldDown += (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                        if (TimeHeldDown > ButtonHoldTime) {
                            TimeHeldDown = 0.0f;
                            selectedEntry++;
                            MainGame.GET.MenuDown.Play(OptionsScreen.GET.CurrentSoundVolume, -0.2f, 0.0f);
                            if (selectedEntry >= menuEntries.Count)
                                selectedEntry--;
                        }

                    } while (String.IsNullOrEmpty(menuEntries[selectedEntry].text));
                }
                else if (g_Controller.GET.IsMenuInputHeld(g_Controller.MenuInput.Right))
                {
                    // Each time the shared timer fires, the current entry first receives a Right
                    // action, and only then does the selection page forward by nine when the
                    // target exists.
                    TimeHeldDown += (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                    if (TimeHeldDown > ButtonHoldTime)
                    {
                        TimeHeldDown = 0.0f;
                        OnLeftOrRightSelectEntry(selectedEntry, EasyStorage.g_Player.GET.ControllingPlayer, true);
                        if (selectedEntry + 9 < menuEntries.Count)
                        {
                            selectedEntry += 9;
                            MainGame.GET.MenuUp.Play(OptionsScreen.GET.CurrentSoundVolume, 0.2f, 0.0f);

                            if (selectedEntry >= menuEntries.Count)
                                selectedEntry--;
                        }
                    }
                }
                else if (g_Controller.GET.IsMenuInputHeld(g_Controller.MenuInput.Left))
                {
                    // Mirror of the Right hold, sending a Left action (Right is false) and paging
                    // back by nine.
                    TimeHeldDown += (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                    if (TimeHeldDown > ButtonHoldTime)
                    {
                        TimeHeldDown = 0.0f;
                        OnLeftOrRightSelectEntry(selectedEntry, EasyStorage.g_Player.GET.ControllingPlayer, false);
                        if (selectedEntry - 9 >= 0)
                        {
                            selectedEntry -= 9;
                            MainGame.GET.MenuDown.Play(OptionsScreen.GET.CurrentSoundVolume, -0.2f, 0.0f);

                            if (selectedEntry >= menuEntries.Count)
                                selectedEntry--;
                        }
                    }
                }
                else {
                    // Releasing every direction resets both timers, so the next hold waits a full
                    // 0.2 seconds before repeating.
                    TimeHeldUp = 0.0f;
                    TimeHeldDown = 0.0f;
                }
            }

            // The player latched by the scan above. If no pad has pressed yet, this is whatever
            // the shared player record already holds.
            PlayerIndex playerIndex = EasyStorage.g_Player.GET.ControllingPlayer;
            // Dispatches to the entry at the current selectedEntry, which may already have moved
            // in this frame.
            if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Accept)) {
                OnSelectEntry(selectedEntry, playerIndex);
                MainGame.GET.MenuButtonPressed.Play(OptionsScreen.GET.CurrentSoundVolume, 0.0f, 0.0f);
            }

            // A Right press runs after the paging above, so the action goes to the entry paged to.
            // With 20 entries and selection 2, Right moves to 11 and then entry 11 receives the
            // action.
            if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Right))
            {
                OnLeftOrRightSelectEntry(selectedEntry, playerIndex, true);
                MainGame.GET.MenuButtonPressed.Play(OptionsScreen.GET.CurrentSoundVolume, 0.2f, 0.0f);
            }

            // Left and Cancel are exclusive: Cancel is ignored in a frame where Left is pressed.
            if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Left))
            {
                OnLeftOrRightSelectEntry(selectedEntry, playerIndex, false);
                MainGame.GET.MenuButtonPressed.Play(OptionsScreen.GET.CurrentSoundVolume, -0.2f, 0.0f);
            }
            else if (g_Controller.GET.IsMenuInputDown(g_Controller.MenuInput.Cancel)) {
                OnCancel(playerIndex);
                MainGame.GET.MenuButtonPressed.Play(OptionsScreen.GET.CurrentSoundVolume, -0.5f, 0.0f);
            }
        }


        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex) {
            // Uses the selectedEntry field rather than entryIndex. The count check keeps an empty
            // menu from indexing the list.
            if(menuEntries.Count > 0) menuEntries[selectedEntry].OnSelectEntry(playerIndex);
        }

        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnLeftOrRightSelectEntry(int entryIndex, PlayerIndex playerIndex, bool Right) {
            // Same as OnSelectEntry: the selectedEntry field chooses the entry, and Right tells it
            // which direction was pressed.
            if(menuEntries.Count > 0) menuEntries[selectedEntry].OnLeftOrRightSelectEntry(playerIndex, Right);
        }


        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex) {
        }


        /// <summary>
        /// Helper overload makes it easy to use OnCancel as a MenuEntry event handler.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e) {
        }


        /// <summary>
        /// Helper overload makes it easy to use OnExit as a MenuEntry event handler.
        /// </summary>
        protected void OnExit(object sender, PlayerIndexEventArgs e) {
            // Closes this screen and adds the main menu screen with no controlling player given.
            this.ExitScreen();
            ScreenManager.AddScreen(MainMenuScreen.GET, null);
        }

        /// <summary>
        /// Allows the screen the chance to update the state of the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen) {
            // The base update runs first so that IsActive and the transition state are current
            // before the entries are updated.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            for (int i = 0; i < menuEntries.Count; i++) {
                // While the screen is not active, no entry is marked selected, even though
                // selectedEntry keeps its value.
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntries[i].Update(this, isSelected, gameTime);
            }
        }
        #endregion
        #region Drawing
        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime) {
            // make sure our entries are in the right place before we draw them
            Vector2 position = new Vector2(100, 150);
            // Squaring eases the motion. At a TransitionPosition of 0.5 the offset is 0.25: the
            // menu sits 64 pixels left while transitioning on, and 128 pixels right otherwise.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            if (ScreenState == ScreenState.TransitionOn)
                position.X -= transitionOffset * 256;
            else
                position.X += transitionOffset * 512;
            // One Begin/End pair covers all entries and the title.
            g_Camera2D.SpriteBatch.Begin();
            // Draw each menu entry in turn.
            for (int i = 0; i < menuEntries.Count; i++) {
                MenuEntry menuEntry = menuEntries[i];

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, position, isSelected, gameTime);

                // Entries stack downward from y = 150, each one moved down by the height of the
                // entry above it.
                position.Y += menuEntry.GetHeight();
            }

            // make the menu title slide into place during transitions
            Vector2 titlePosition = new Vector2(426, 80);
            // Half the measured text size as the origin centres the title on (426, 80).
            Vector2 titleOrigin = g_ContentLoader.GET.GameFont.MeasureString(menuTitle) / 2;
            // The title fades with the screen through the alpha taken from TransitionAlpha.
            Color titleColor = new Color(192, 192, 192, TransitionAlpha);
            float titleScale = 1.25f;

            // During transitions the title rises by up to 100 pixels.
            titlePosition.Y -= transitionOffset * 100;

            g_Camera2D.SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, menuTitle,
                                                    titlePosition, titleColor, 0,
                                                    titleOrigin, titleScale, SpriteEffects.None, 0);

            g_Camera2D.SpriteBatch.End();
        }
        #endregion
    }
}
