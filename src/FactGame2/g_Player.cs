using Microsoft.Xna.Framework;

namespace EasyStorage
{
    /// <summary>
    /// Singleton; holds the pad in control, which the controller, the menus and the Guide calls
    /// use.
    /// </summary>
    public class g_Player
    {
        #region Singleton Initialisation

        private g_Player()
        {
        }

        public static readonly g_Player GET = new g_Player();

        #endregion

        #region Public Variables

        public PlayerIndex ControllingPlayer = PlayerIndex.One;

        #endregion
    }
}
