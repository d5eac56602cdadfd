/*
 * A popup menu drawn over gameplay offers three entries: exit the program, resume by cancelling
 * this menu, or leave for the main menu after a confirmation box. The constructor wires each
 * entry's Selected event to a handler. The quit-game path pushes a MessageBoxScreen, and its
 * Accepted event loads a background and main menu screen. Draw dims whatever lies beneath before
 * drawing the menu itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    internal class PauseMenuScreen : MenuScreen
    {
        public PauseMenuScreen()
            : base("Paused")
        {
            // Flag that there is no need for the game to transition
            // off when the pause menu is on top of it.
            IsPopup = true;

            // Create our menu entries.
            MenuEntry quitToWindowsMenuEntry = new MenuEntry("Quit to Windows");
            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume Game");
            MenuEntry quitGameMenuEntry = new MenuEntry("Quit Game");

            // Quit to Windows goes straight to the game's Exit with no confirmation, unlike Quit
            // Game.
            quitToWindowsMenuEntry.Selected += OnQuitGame;
            resumeGameMenuEntry.Selected += OnCancel;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            MenuEntries.Add(quitToWindowsMenuEntry);
            MenuEntries.Add(resumeGameMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        private void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Nothing happens until the player accepts this box; only then does
            // ConfirmQuitMessageBoxAccepted leave the game.
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen("Are you sure you want to quit this game?");
            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        private void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            LoadingScreen.Load(false, null, new BackgroundScreen(), new MainMenuScreen());
        }

        void OnQuitGame(object sender, PlayerIndexEventArgs e)
        {
            FactGame2.MainGame.GET.Exit();
        }

        public override void Draw(GameTime gameTime)
        {
            // The fade is computed in integer arithmetic, so a fully shown menu (alpha 255) gives
            // 255 * 2 / 3 = 170, which leaves the screen beneath partly visible.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            base.Draw(gameTime);
        }
    }
}
