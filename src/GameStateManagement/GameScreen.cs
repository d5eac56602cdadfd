using System;
using Microsoft.Xna.Framework;

namespace GameStateManagement
{
    /// <summary>
    /// A screen is a single layer that has update and draw logic, and which can be combined with
    /// other layers to build up a complex menu system. Screens transition on when added and off
    /// when they exit, and the manager removes them once they are off.
    /// </summary>
    public abstract class GameScreen
    {
        #region Properties

        /// <summary>
        /// A popup lets the screens beneath it stay on instead of transitioning off.
        /// </summary>
        public bool IsPopup { get; protected set; }

        public TimeSpan TransitionOnTime { get; protected set; }
        public TimeSpan TransitionOffTime { get; protected set; }

        /// <summary>
        /// 0 when the screen is fully on, 1 when it is fully off.
        /// </summary>
        public float TransitionPosition { get; protected set; }

        /// <summary>
        /// 255 when the screen is fully on, 0 when it is fully off.
        /// </summary>
        public byte TransitionAlpha
        {
            get { return (byte)(255 - TransitionPosition * 255); }
        }

        public ScreenState ScreenState { get; protected set; }

        /// <summary>
        /// Set by ExitScreen; the screen transitions off and then removes itself.
        /// </summary>
        public bool IsExiting { get; protected internal set; }

        /// <summary>
        /// True while the screen is on or coming on and no other screen has the focus.
        /// </summary>
        public bool IsActive
        {
            get { return !otherScreenHasFocus && (ScreenState == ScreenState.TransitionOn || ScreenState == ScreenState.Active); }
        }

        /// <summary>
        /// Set when the screen is added, so a screen added again transitions on again from off.
        /// </summary>
        public g_ScreenManager ScreenManager
        {
            get { return screenManager; }
            internal set
            {
                screenManager = value;
                TransitionPosition = 1;
                ScreenState = ScreenState.TransitionOn;
            }
        }

        public PlayerIndex? ControllingPlayer { get; internal set; }

        #endregion

        #region Fields

        private g_ScreenManager screenManager;
        private bool otherScreenHasFocus;

        #endregion

        #region Initialization

        protected GameScreen()
        {
            TransitionPosition = 1;
        }

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Moves the transition on or off. Unlike HandleInput, this runs whether or not the screen
        /// has the focus.
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            this.otherScreenHasFocus = otherScreenHasFocus;

            if (IsExiting)
            {
                ScreenState = ScreenState.TransitionOff;

                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                    ScreenManager.RemoveScreen(this);
            }
            else if (coveredByOtherScreen)
            {
                ScreenState = UpdateTransition(gameTime, TransitionOffTime, 1) ? ScreenState.TransitionOff : ScreenState.Hidden;
            }
            else
            {
                ScreenState = UpdateTransition(gameTime, TransitionOnTime, -1) ? ScreenState.TransitionOn : ScreenState.Active;
            }
        }

        /// <summary>
        /// Moves the position towards on (-1) or off (1); false once it gets there.
        /// </summary>
        private bool UpdateTransition(GameTime in_GameTime, TimeSpan in_Time, int in_Direction)
        {
            float delta = in_Time == TimeSpan.Zero ? 1 : (float)(in_GameTime.ElapsedGameTime.TotalMilliseconds / in_Time.TotalMilliseconds);

            TransitionPosition += delta * in_Direction;

            if ((in_Direction < 0 && TransitionPosition <= 0) || (in_Direction > 0 && TransitionPosition >= 1))
            {
                TransitionPosition = Math.Max(0, Math.Min(1, TransitionPosition));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only called while the screen is the topmost one on or coming on.
        /// </summary>
        public virtual void HandleInput(GameTime gameTime) { }

        public virtual void Draw(GameTime gameTime) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Tells the screen to go away; it transitions off first unless it has no time for that.
        /// </summary>
        public void ExitScreen()
        {
            if (TransitionOffTime == TimeSpan.Zero)
                ScreenManager.RemoveScreen(this);
            else
                IsExiting = true;
        }

        #endregion
    }
}
