using System;
using System.IO;
using System.Linq;
using EasyStorage;
using GameStateManagement;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FactGame2.Tests
{
    /// <summary>
    /// Starts the game as Program does, on a save folder of its own, and drives it frame by frame
    /// with the stand-in's pad; what the game prints is kept in Output.
    /// </summary>
    internal sealed class Play : IDisposable
    {
        public readonly MainGame Game;
        public readonly StringWriter Output = new StringWriter();
        public readonly string SaveFolder;
        private readonly TextWriter console = Console.Out;

        public Play(bool in_Trial = true, string in_SaveFolder = null)
        {
            Guide.SimulateTrialMode = in_Trial;
            Gamer.SignedInGamers.Clear();
            SaveFolder = in_SaveFolder ?? Directory.CreateTempSubdirectory().FullName;
            SaveDevice.StorageRoot = SaveFolder;
            NORTALOR.CONTENT.g_ContentLoader.GET.CurrentFont = 11;
            FactReader.CurrentGameFacts = null;
            Console.SetOut(Output);
            Game = new MainGame();
            Frames(120);
        }

        public void Frames(int in_Count)
        {
            for (int i = 0; i < in_Count; i++)
                Game.Tick();
        }

        /// <summary>
        /// Each line is one terminal line (a button, or the Guide keyboard's text); the game then
        /// runs on for 3 seconds.
        /// </summary>
        public void Press(params string[] in_Lines)
        {
            foreach (string line in in_Lines)
            {
                Terminal.Enter(line);
                Frames(180);
            }
        }

        public GameScreen Top { get { return Game.ScreenManager.GetScreens().Last(); } }

        public void Dispose()
        {
            Console.SetOut(console);
            Guide.SimulateTrialMode = true;
            Gamer.SignedInGamers.Clear();
        }
    }
}
