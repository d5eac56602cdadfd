// Stand-in for the Xbox 360 pad and the Guide's keyboard of XNA 3.1: both are taken from the lines
// of the terminal.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Each line names one member of Buttons (case ignored), held down on PlayerIndex.One for one
    /// frame; an empty line presses nothing. While the Guide's keyboard is open, the line is the
    /// text typed. A line is taken at most once every 2 seconds of game time, so that screens
    /// finish their transitions.
    /// </summary>
    public static class Terminal
    {
        private static readonly TimeSpan LineTime = TimeSpan.FromSeconds(2);
        private static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
        private static TimeSpan sinceLine;

        /// <summary>
        /// Queues a line, as if it were typed at the terminal.
        /// </summary>
        public static void Enter(string line)
        {
            lines.Enqueue(line);
        }

        internal static void ReadStandardInput()
        {
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    Enter(line);
            });
            reader.IsBackground = true;
            reader.Start();
        }

        internal static void Restart()
        {
            sinceLine = TimeSpan.Zero;
        }

        internal static void NextFrame(TimeSpan elapsed)
        {
            Buttons pressed = 0;
            string line;
            sinceLine += elapsed;
            if (sinceLine >= LineTime && lines.TryDequeue(out line))
            {
                sinceLine = TimeSpan.Zero;
                if (!Guide.TypeKeyboardInput(line))
                    Enum.TryParse(line.Trim(), true, out pressed);
            }
            GamePad.Pressed = pressed;
        }
    }
}
