#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Custom EventArgs which includes the PlayerIndex
    /// of the player who triggered the event.
    /// </summary>
    public class PlayerIndexEventArgs : EventArgs
    {
        private readonly PlayerIndex playerIndex;

        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }

        /// <summary>
        /// Identifies which controller raised the event.
        /// </summary>
        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }

    /// <summary>
    /// Custom EventArgs which includes the PlayerIndex
    /// of the player who triggered the event and whether
    /// right (rather than left) was pressed.
    /// </summary>
    public class PlayerIndexWithBoolEventArgs : EventArgs
    {
        public PlayerIndex playerIndex;
        /// <summary>
        /// True when right was pressed and false when left was pressed. Handlers use this to choose
        /// the step direction.
        /// </summary>
        public bool isRight;

        public PlayerIndexWithBoolEventArgs(PlayerIndex in_PlayerIndex, bool Right)
        {
            playerIndex = in_PlayerIndex;
            isRight = Right;
        }
    }
}
