using System;
using NORTALOR.CONTENT;
using NORTALOR.RENDERING_2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// Helper class represents a single entry in a MenuScreen. By default this
    /// just draws the entry text string, but it can be customized to display menu
    /// entries in different ways. This also provides an event that will be raised
    /// when the menu entry is selected.
    /// </summary>
    public class MenuEntry
    {
        /// <summary>
        /// The text rendered for this entry.
        /// </summary>
        public string text;

        // Tracks a fading selection effect on the entry.
        float selectionFade;

        public float LastYPos;

        /// <summary>
        /// Event raised when the menu entry is selected.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Selected;

        /// <summary>
        /// Event raised when the menu entry is changed to the left or right.
        /// </summary>
        public event EventHandler<PlayerIndexWithBoolEventArgs> LeftOrRightSelected;

        public string Text
        {
            get {  return text; }
            set {  text = value; }
        }

        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        protected internal virtual void OnSelectEntry(PlayerIndex playerIndex)
        {
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        /// <summary>
        /// Method for raising the LeftOrRightSelected event.
        /// </summary>
        protected internal virtual void OnLeftOrRightSelectEntry(PlayerIndex playerIndex,bool Right)
        {
            if (LeftOrRightSelected != null)
                LeftOrRightSelected(this, new PlayerIndexWithBoolEventArgs(playerIndex,Right));
        }

        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuEntry(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public virtual void Update(MenuScreen screen, bool isSelected,  GameTime gameTime)
        {
            // When the menu selection changes, entries gradually fade between
            // their selected and deselected appearance, rather than instantly
            // popping to the new state.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            // At 4 units per second, the fade goes fully in or out in a quarter of a second. It is
            // clamped to [0, 1] and is frame-rate independent because it is scaled by elapsed
            // time.
            if (isSelected)
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            else
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
        }

        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, Vector2 position, bool isSelected, GameTime gameTime)
        {
            // Nothing is drawn for null or empty text.
            if (string.IsNullOrEmpty(text))
                return;

            // Draw text, centered on the middle of each line.
            Color color = (isSelected ? new Color(250, 250, 250, 255) : new Color(180, 180, 180, 255));

            double time = gameTime.TotalGameTime.TotalSeconds;

            // The sine plus 1 ranges from 0 to 2, so the scale swings between 1 and 1.1 when the
            // entry is fully selected. Only the horizontal scale pulses, because the height stays
            // at 1.
            float pulsate = (float)Math.Sin(time * 6) + 1;

            float scale = 1 + pulsate * 0.05f * selectionFade;

            // The alpha comes from the screen's transition, so entries fade together with the
            // screen.
            color = new Color(color.R,
                              color.G,
                              color.B, screen.TransitionAlpha);

            Vector2 size = new Vector2(scale, 1);
            g_Camera2D.RenderTextCentered(text, position, size * 0.9f, color);
        }

        /// <summary>
        /// Draws the main menu.
        /// </summary>
        public virtual void DrawMainMenu(MenuScreen screen, Vector2 position, bool isSelected, GameTime gameTime)
        {
            // Draw text, centered on the middle of each line.
            Color color = (isSelected ? new Color(250, 250, 250, 255) : new Color(180, 180, 180, 255));

            double time = gameTime.TotalGameTime.TotalSeconds;

            // An unselected entry sits 9.6 pixels left (-0.32 times 30). A selected entry sways
            // between about -39.6 and 20.4 pixels at a rate of 2 radians per second.
            float offset = -0.320f;
            
            if (isSelected)
                offset += (float)Math.Sin(time * 2);

            color = new Color(color.R,
                              color.G,
                              color.B, screen.TransitionAlpha);

            Vector2 size = new Vector2(OptionsScreen.GET.CurrentMainMenuFontSize, OptionsScreen.GET.CurrentMainMenuFontSize);
            g_Camera2D.RenderTextCentered(text, position + new Vector2(offset * 30, 0), size, color);

            // The Y position drawn at is kept so other code can read where this entry last
            // appeared.
            LastYPos = position.Y;
        }


        /// <summary>
        /// Draws the options menu.
        /// </summary>
        public virtual void DrawOptionsMenu(MenuScreen screen, Vector2 position, bool isSelected, GameTime gameTime)
        {
            // Draw text, centered on the middle of each line.
            Color color = (isSelected ? new Color(250, 250, 250, 255) : new Color(180, 180, 180, 255));

            color = new Color(color.R,
                              color.G,
                              color.B, screen.TransitionAlpha);
            Vector2 size = new Vector2(OptionsScreen.GET.CurrentOtherMenuFontSize, OptionsScreen.GET.CurrentOtherMenuFontSize);
            g_Camera2D.RenderTextCentered(text, position, size, color);

            LastYPos = position.Y;
        }

        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight()
        {
            // Every entry reports the font's line spacing, whatever its text.
            return g_ContentLoader.GET.GameFont.LineSpacing;
        }

        /// <summary>
        /// Queries how wide the entry is, used for centering on the screen.
        /// </summary>
        public virtual int GetWidth()
        {
            // The measured width is rounded to the nearest whole pixel.
            return (int)Math.Round(g_ContentLoader.GET.GameFont.MeasureString(text).X);
        }
    }
}
