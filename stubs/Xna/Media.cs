// Stand-in for the music player of XNA 3.1 (Microsoft.Xna.Framework.Media): silent; Play prints
// the song's asset name, and the song counts as stopped once its length has passed.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState { Stopped, Playing, Paused }

    public class Song
    {
        public string Name { get; internal set; }

        /// <summary>
        /// The length of the PCM data after a wave file's 44-byte header; a blank placeholder
        /// lasts no time.
        /// </summary>
        public TimeSpan Duration { get; private set; }

        internal Song(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            if (data.Length > 44)
                Duration = TimeSpan.FromSeconds((data.Length - 44) / (double)BitConverter.ToInt32(data, 28));
        }
    }

    public static class MediaPlayer
    {
        private static Song song;
        private static DateTime started;

        public static float Volume { get; set; }
        public static bool IsRepeating { get; set; }

        public static MediaState State
        {
            get { return song != null && DateTime.UtcNow - started < song.Duration ? MediaState.Playing : MediaState.Stopped; }
        }

        public static void Play(Song in_Song)
        {
            song = in_Song;
            started = DateTime.UtcNow;
            Console.WriteLine("Playing " + in_Song.Name);
        }
    }
}
