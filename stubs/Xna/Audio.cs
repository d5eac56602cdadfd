// Stand-in for the audio of XNA 3.1 (Microsoft.Xna.Framework.Audio, with the XACT engine, banks and
// cues): silent.
namespace Microsoft.Xna.Framework.Audio
{
    public enum AudioStopOptions { AsAuthored, Immediate }

    public class SoundEffect
    {
        internal SoundEffect(string file) { }

        public bool Play(float volume, float pitch, float pan) { return true; }
    }

    public class AudioEngine
    {
        public AudioEngine(string settingsFile) { }

        public void Update() { }
    }

    public class WaveBank
    {
        public WaveBank(AudioEngine audioEngine, string waveBankFile) { }
    }

    public class Cue
    {
        public bool IsPlaying { get; private set; }
        public bool IsStopped { get { return !IsPlaying; } }
        public bool IsStopping { get { return false; } }
        public bool IsDisposed { get { return false; } }

        public void SetVariable(string name, float value) { }
        /// <summary>
        /// No sound plays here. Stop ends the cue at once for either option, so IsStopping never
        /// turns true, unlike XNA with AsAuthored.
        /// </summary>
        public void Play() { IsPlaying = true; }
        public void Stop(AudioStopOptions options) { IsPlaying = false; }
    }

    public class SoundBank
    {
        public SoundBank(AudioEngine audioEngine, string soundBankFile) { }

        public Cue GetCue(string name) { return new Cue(); }
        public void PlayCue(string name) { }
    }
}
