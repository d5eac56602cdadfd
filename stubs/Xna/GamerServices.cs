// Stand-in for Xbox Live's GamerServices of XNA 3.1 (sign-in, marketplace, messages, trial): the
// game is always the unpaid trial unless a test sets SimulateTrialMode; nobody is signed in unless
// a test signs a gamer in; what the Guide is asked to show is printed as one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }

    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers { get { return signedInGamers; } }
    }

    public class SignedInGamer : Gamer
    {
        public PlayerIndex PlayerIndex { get; private set; }
        public bool IsSignedInToLive { get; private set; }
        public bool IsGuest { get; private set; }
        public GamerPrivileges Privileges { get; private set; }

        public SignedInGamer(PlayerIndex playerIndex, bool isSignedInToLive, bool isGuest, bool allowPurchaseContent)
        {
            PlayerIndex = playerIndex;
            IsSignedInToLive = isSignedInToLive;
            IsGuest = isGuest;
            Privileges = new GamerPrivileges { AllowPurchaseContent = allowPurchaseContent };
        }
    }

    public class SignedInGamerCollection : List<SignedInGamer>
    {
        /// <summary>
        /// The gamer signed in on that pad, or null.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return this.FirstOrDefault(gamer => gamer.PlayerIndex == index); }
        }
    }

    internal class KeyboardInputResult : IAsyncResult
    {
        public string Text;

        public object AsyncState { get; set; }
        public WaitHandle AsyncWaitHandle { get { return null; } }
        public bool CompletedSynchronously { get { return false; } }
        public bool IsCompleted { get; set; }
    }

    public static class Guide
    {
        private static KeyboardInputResult keyboard;

        /// <summary>
        /// Only a test sets this to false, to reach the full game.
        /// </summary>
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode { get { return SimulateTrialMode; } }

        /// <summary>
        /// True while the keyboard waits for its line.
        /// </summary>
        public static bool IsVisible { get { return keyboard != null && !keyboard.IsCompleted; } }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Guide: sign in (" + paneCount + " pane" + (onlineOnly ? ", online profiles only)" : ")"));
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Guide: marketplace for player " + player);
        }

        public static void ShowComposeMessage(PlayerIndex player, string text, IEnumerable<Gamer> recipients)
        {
            Console.WriteLine("Guide: compose message from player " + player + ": " + text);
        }

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description, string defaultText,
                                                          AsyncCallback callback, object state)
        {
            Console.WriteLine("Guide: keyboard for player " + player + ": " + title + " - " + description);
            keyboard = new KeyboardInputResult { AsyncState = state };
            return keyboard;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((KeyboardInputResult)result).Text;
        }

        /// <summary>
        /// Gives the line to an open keyboard; false when none waits for it.
        /// </summary>
        internal static bool TypeKeyboardInput(string line)
        {
            if (!IsVisible)
                return false;
            keyboard.Text = line;
            keyboard.IsCompleted = true;
            return true;
        }
    }
}
