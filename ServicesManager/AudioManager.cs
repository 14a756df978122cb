using System.Collections.Generic;
using System.IO;
using Factory;
using Info;
using SoundDevice;

namespace Services.Manager
{
    /// <summary>
    /// Background music and the recorded voice, each on its own channel ("music", "sound") of the
    /// sound device, and the voice recording. Recordings are PCM WAV files.
    /// </summary>
    public class AudioManager
    {
        private static Dictionary<string, SoundOutput> channels = new Dictionary<string, SoundOutput>
        {
            { "music", new SoundOutput() },
            { "sound", new SoundOutput() }
        };

        private static SoundInput recorder = new SoundInput();

        public static void PlayAudio(AnimeInfo info)
        {
            PlayMusic(info.music);
            PlaySound(info.sound);
        }

        /// <summary>
        /// MUSIC_DEFAULT (no music) plays nothing.
        /// </summary>
        public static void PlayMusic(MusicInfo info)
        {
            if (MusicFactory.MUSIC_DEFAULT != info.value)
            {
                Play("music", MusicFactory.GetPath(info.value), info.volume);
            }
        }

        /// <summary>
        /// Plays only a sound that exists.
        /// </summary>
        public static void PlaySound(SoundInfo info)
        {
            if (SoundInfo.EXIST_YES.Equals(info.exist))
            {
                Play("sound", info.path, info.volume);
            }
        }

        private static void Play(string channel, string path, int volume)
        {
            channels[channel].Volume = volume;
            channels[channel].Play(path);
        }

        public static void Stop(string channel)
        {
            channels[channel].Stop();
        }

        public static void StopAudio()
        {
            Stop("music");
            Stop("sound");
        }

        /// <summary>
        /// True when the channel is not playing: stopped, or its file has played to the end.
        /// </summary>
        public static bool IsStoped(string channel)
        {
            return !channels[channel].IsPlaying;
        }

        public static void SetVolume(string channel, int volume)
        {
            channels[channel].Volume = volume;
        }

        public static void RecordStart()
        {
            recorder.Start();
        }

        /// <summary>
        /// Ends the recording, writes it to wav (the take) and to sound (the sound kept with the
        /// anime), and returns its length in tenths of a second.
        /// </summary>
        public static int RecordEnd(string wav, string sound)
        {
            WaveFormat format;
            byte[] data = recorder.Stop(out format);
            WaveFile.Write(wav, format, data);
            File.Copy(wav, sound, true);
            return (int)(data.Length * 10L / format.AverageBytesPerSecond);
        }

        /// <summary>
        /// Ends the recording and discards it.
        /// </summary>
        public static void RecordEnd()
        {
            WaveFormat format;
            recorder.Stop(out format);
        }
    }
}
