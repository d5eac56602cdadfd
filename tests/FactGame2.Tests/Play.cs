using System;
using System.IO;
using System.Linq;
using EasyStorage;
using GameStateManagement;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using NORTALOR.CONTROLLERS;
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

        /// <summary>
        /// Enters one button's line and runs frame by frame until the pad holds it; gives that
        /// frame's pad state.
        /// </summary>
        public GamePadState Hold(string in_Line)
        {
            Buttons button = Enum.Parse<Buttons>(in_Line, true);
            Terminal.Enter(in_Line);
            for (int i = 0; i < 200 && !g_Controller.GET.GamePadStates[0].IsButtonDown(button); i++)
                Frames(1);
            Assert.True(g_Controller.GET.GamePadStates[0].IsButtonDown(button));
            return g_Controller.GET.GamePadStates[0];
        }

        /// <summary>
        /// Presses the button on the screen on top, then again while it is still leaving; the main
        /// menu comes back once.
        /// </summary>
        public void PressTwiceWhileLeaving(string in_Line)
        {
            GameScreen screen = Top;
            GamePadState pressed = Hold(in_Line);
            Frames(1);
            g_Controller.GET.GamePadStates.push(pressed);
            screen.Update(new GameTime(), false, false);
            Frames(120);
            Assert.IsType<MainMenuScreen>(Top);
            Assert.Single(Game.ScreenManager.GetScreens().OfType<MainMenuScreen>());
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
