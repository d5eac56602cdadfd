/*
 * XACT audio is played through this class. The constructor loads the engine, wave bank and sound
 * bank into static fields, and each is loaded only if still null. Methods fetch cues from the
 * sound bank by name and set their "Volume" and "Speed/Pitch" variables before playing. A single
 * static music cue is shared by PlayMusic, PlayGameMusic, StopMusic and the fade in
 * StopMusicSlowly. That fade schedules its steps through Timer, so it only progresses while
 * Timer.Update runs. Update must be called each frame to pump the audio engine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace NORTALOR
{
    class AudioManager
    {
        /// <summary>
        /// Set by the constructor; GET returns the instance constructed last.
        /// </summary>
        private static AudioManager instance;

        public static AudioManager GET
        {
            get { return instance; }
        }

        /// <summary>
        /// These are static, so building another AudioManager reuses the banks that are already
        /// loaded.
        /// </summary>
        public static AudioEngine audioEngine;
        static WaveBank waveBank;
        static SoundBank soundBank;

        /// <summary>
        /// The one music cue that every music method stops, replaces or adjusts.
        /// </summary>
        static Cue musicCue;

        /// <summary>
        /// Music volume stepped down by the fade and reapplied by PlayMusic and PlayGameMusic.
        /// </summary>
        private float CurrentMusicVolume = 100;
        private float CurrentMusicPitch = 50;

        // Timers between playing sounds
        private float TimeTillNextLight;
        private float TimeTillNextMedium;
        private float TimeTillNextHeavy;
        private float TimeTillNextRopeStretch;

        public AudioManager()
        {
            instance = this;

            // Check for AudioEngine
            if (audioEngine == null)
                audioEngine = new AudioEngine("Content/Audio/PhysicsLab.xgs");

            // Check for WaveBank
            if (waveBank == null)
                waveBank = new WaveBank(audioEngine, "Content/Audio/Wave Bank.xwb");

            // Check for SoundBank
            if (soundBank == null)
                soundBank = new SoundBank(audioEngine, "Content/Audio/Sound Bank.xsb");
        }

        /// <summary>
        /// The caller owns the motor cue through ref, and it is created on first use. Volume and
        /// pitch follow Rpm: for example, Rpm 50 gives volume 110 and pitch 70. Any exception is
        /// swallowed, so a bad cue simply makes no sound.
        /// </summary>
        public void PlayMotor(float Rpm, ref Cue motorCue)
        {
            try
            {
                if (motorCue == null)
                {
                    motorCue = soundBank.GetCue("Motor");
                }

                motorCue.SetVariable("Volume", (Rpm * 1.6f) + 30);
                motorCue.SetVariable("Speed/Pitch", Rpm + 20);

                // Volume and pitch are updated on every call, but Play is called only while the
                // cue is not already playing.
                if (motorCue.IsPlaying)
                    return;

                motorCue.Play();
            }
            catch
            {
            }
        }

        public void PlayMusic(string cue)
        {
            // The previous music is stopped first. Pitch is reset to 50 rather than to
            // CurrentMusicPitch.
            StopMusic();
            musicCue = soundBank.GetCue(cue);
            ChangeMusicVolume(CurrentMusicVolume);
            ChangeMusicPitch(50);
            musicCue.Play();
        }

        public void PlayGameMusic()
        {
            if (musicCue == null)
            {
                musicCue = soundBank.GetCue("GameMusic");
                musicCue.Play();
            }
            else
            {
                // An XACT cue can be played only once, so a finished or stopping cue is replaced
                // with a fresh one.
                if (musicCue.IsStopped || musicCue.IsStopping || musicCue.IsDisposed)
                {
                    musicCue = soundBank.GetCue("GameMusic");
                    musicCue.Play();
                }
            }


             // The stored volume and pitch are reapplied on every call, even when the music was
             // already playing.
             ChangeMusicVolume(CurrentMusicVolume);
             ChangeMusicPitch(CurrentMusicPitch);
        }
        public void StopMusicSlowly()
        {
            // Both 1.6 second timers fire after the last fade step. Timers run in creation order,
            // so the music stops before the volume is reset to 100 for the next piece.
            Timer.CreateTimer(1.6f, StopMusic);
            Timer.CreateTimer(1.6f, () => { CurrentMusicVolume = 100; });

            for (int i = 0; i < 20; i++)
            {
                // Twenty steps at 0, 0.08 and up to 1.52 seconds each subtract 5, taking the
                // volume from 100 to 0.
                Timer.CreateTimer(0.08f * i, () => { ChangeMusicVolume(CurrentMusicVolume -= 5); });
            }

        }
        public void StopMusic()
        {
            if (musicCue != null)
                musicCue.Stop(AudioStopOptions.AsAuthored);
        }

        public void ChangeMusicVolume(float in_Volume)
        {
            if(musicCue != null)
              musicCue.SetVariable("Volume", in_Volume);
        }
        public void ChangeMusicPitch(float in_Pitch)
        {
            if (musicCue != null)
            {
                musicCue.SetVariable("Speed/Pitch", in_Pitch);
            }
        }

        /// <summary>
        /// Only these four cue names play; any other name is ignored. Errors are swallowed only for
        /// "Rope Stretch".
        /// </summary>
        public void ChangePitchVolumeAndPlay(string in_CueName, float in_Pitch, float in_Volume)
        {
            switch (in_CueName)
            {
                case "Plastic":
                    {
                        PlaySound(in_CueName, in_Volume, in_Pitch);
                    }
                    break;

                case "Dense Wood":
                    {
                        PlaySound(in_CueName, in_Volume, in_Pitch);
                    }
                    break;

                case "Metal Or Glass":
                    {
                        PlaySound(in_CueName, in_Volume, in_Pitch);
                    }
                    break;

                case "Rope Stretch":
                    {
                        try
                        {
                            PlaySound(in_CueName, in_Volume, in_Pitch);
                        }
                        catch { }
                    }
                    break;

                default:
                    break;
            }
        }

        public void PlaySound(string cue, float in_Volume, float in_Pitch)
        {
            Cue temp = soundBank.GetCue(cue);
            temp.SetVariable("Volume", in_Volume);
            temp.SetVariable("Speed/Pitch", in_Pitch);
            temp.Play();
        }

        public void PlaySound(string cue)
        {
            // The cue plays once with its authored volume and pitch, and no handle to it is kept.
            soundBank.PlayCue(cue);
        }

        public void Update(GameTime gameTime)
        {
            if (audioEngine == null)
                return;

            // XACT needs this call each frame to advance its cues.
            audioEngine.Update();

            // Countdown for sound limiting 
            TimeTillNextLight -= (gameTime.ElapsedRealTime.Milliseconds / 1000f);
            TimeTillNextMedium -= (gameTime.ElapsedRealTime.Milliseconds / 1000f);
            TimeTillNextHeavy -= (gameTime.ElapsedRealTime.Milliseconds / 1000f);
            TimeTillNextRopeStretch -= (gameTime.ElapsedRealTime.Milliseconds / 1000f);
        }
    }
}
