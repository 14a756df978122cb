// Stand-in for the sound device: this machine has no audio hardware. Nothing is heard. An output
// channel reports playing until the played file's length has passed (a WAV's length from its
// header, an MP3's from its frames). The input records the PCM WAV named by the appSettings key
// "RecordSource" (a path, relative to the program folder or absolute) for as long as it records,
// then silence; with no such setting it records silence (8000 Hz, 16-bit, mono).
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SoundDevice
{
    public class WaveFormat
    {
        public int Channels;
        public int SampleRate;
        public int BitsPerSample;

        public WaveFormat(int channels, int sampleRate, int bitsPerSample)
        {
            Channels = channels;
            SampleRate = sampleRate;
            BitsPerSample = bitsPerSample;
        }

        public int BlockAlign { get { return Channels * BitsPerSample / 8; } }

        public int AverageBytesPerSecond { get { return SampleRate * BlockAlign; } }
    }

    /// <summary>PCM WAV files: the RIFF "fmt " and "data" chunks.</summary>
    public class WaveFile
    {
        public static byte[] Read(string path, out WaveFormat format)
        {
            byte[] b = File.ReadAllBytes(path);
            if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE")
            {
                throw new InvalidDataException(path + " is not a WAV file");
            }
            format = null;
            byte[] data = null;
            for (int i = 12; i + 8 <= b.Length; )
            {
                string id = Encoding.ASCII.GetString(b, i, 4);
                int size = BitConverter.ToInt32(b, i + 4);
                if (id == "fmt ")
                {
                    format = new WaveFormat(BitConverter.ToInt16(b, i + 10), BitConverter.ToInt32(b, i + 12), BitConverter.ToInt16(b, i + 22));
                }
                else if (id == "data")
                {
                    data = new byte[Math.Min(size, b.Length - i - 8)];
                    Array.Copy(b, i + 8, data, 0, data.Length);
                }
                i += 8 + size + (size & 1);
            }
            if (format == null || data == null)
            {
                throw new InvalidDataException(path + " has no format or no data");
            }
            return data;
        }

        public static void Write(string path, WaveFormat format, byte[] data)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + data.Length);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)format.Channels);
                w.Write(format.SampleRate);
                w.Write(format.AverageBytesPerSecond);
                w.Write((short)format.BlockAlign);
                w.Write((short)format.BitsPerSample);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(data.Length);
                w.Write(data);
            }
        }
    }

    /// <summary>One output channel.</summary>
    public class SoundOutput
    {
        private readonly Stopwatch clock = new Stopwatch();
        private TimeSpan length;

        public int Volume;

        public void Play(string path)
        {
            length = Length(path);
            clock.Restart();
        }

        public void Stop()
        {
            clock.Reset();
        }

        public bool IsPlaying
        {
            get { return clock.IsRunning && clock.Elapsed < length; }
        }

        /// <summary>Playing time of a WAV or MP3 file.</summary>
        public static TimeSpan Length(string path)
        {
            byte[] b = File.ReadAllBytes(path);
            if (b.Length >= 4 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF")
            {
                WaveFormat format;
                byte[] data = WaveFile.Read(path, out format);
                return TimeSpan.FromSeconds((double)data.Length / format.AverageBytesPerSecond);
            }
            return TimeSpan.FromSeconds(Mp3Seconds(b));
        }

        private static readonly int[,] BITRATES = {
            { 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 }, // MPEG 1 layer I
            { 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },    // MPEG 1 layer II
            { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },     // MPEG 1 layer III
            { 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },    // MPEG 2/2.5 layer I
            { 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 }          // MPEG 2/2.5 layers II, III
        };

        /// <summary>Sums the samples of the MPEG audio frames after any ID3v2 tag.</summary>
        private static double Mp3Seconds(byte[] b)
        {
            int i = 0;
            if (b.Length > 10 && b[0] == 'I' && b[1] == 'D' && b[2] == '3')
            {
                i = 10 + (b[6] << 21 | b[7] << 14 | b[8] << 7 | b[9]);
            }
            double seconds = 0;
            while (i + 4 <= b.Length)
            {
                // version 3 = MPEG 1, 2 = MPEG 2, 0 = MPEG 2.5; layer 3 = I, 2 = II, 1 = III
                int version = (b[i + 1] >> 3) & 3;
                int layer = (b[i + 1] >> 1) & 3;
                int bitrateIndex = b[i + 2] >> 4;
                int rateIndex = (b[i + 2] >> 2) & 3;
                if (b[i] != 0xFF || (b[i + 1] & 0xE0) != 0xE0 || version == 1 || layer == 0
                    || bitrateIndex == 0 || bitrateIndex == 15 || rateIndex == 3)
                {
                    i++;
                    continue;
                }
                int sampleRate = new int[] { 44100, 48000, 32000 }[rateIndex] >> (version == 3 ? 0 : version == 2 ? 1 : 2);
                int table = version == 3 ? 3 - layer : (layer == 3 ? 3 : 4);
                int bitrate = BITRATES[table, bitrateIndex - 1] * 1000;
                int padding = (b[i + 2] >> 1) & 1;
                int samples = layer == 3 ? 384 : (layer == 1 && version != 3 ? 576 : 1152);
                seconds += (double)samples / sampleRate;
                i += layer == 3 ? (12 * bitrate / sampleRate + padding) * 4 : samples / 8 * bitrate / sampleRate + padding;
            }
            return seconds;
        }
    }

    /// <summary>The input (microphone).</summary>
    public class SoundInput
    {
        private readonly Stopwatch clock = new Stopwatch();

        public void Start()
        {
            clock.Restart();
        }

        /// <summary>Ends the recording and gives its PCM samples.</summary>
        public byte[] Stop(out WaveFormat format)
        {
            clock.Stop();
            string source = ConfigurationManager.AppSettings["RecordSource"];
            byte[] input = new byte[0];
            format = new WaveFormat(1, 8000, 16);
            if (!string.IsNullOrEmpty(source))
            {
                input = WaveFile.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source), out format);
            }
            byte[] data = new byte[(long)(clock.Elapsed.TotalSeconds * format.SampleRate) * format.BlockAlign];
            if (format.BitsPerSample == 8)
            {
                // 8-bit samples are unsigned: silence is 128.
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = 128;
                }
            }
            Array.Copy(input, data, Math.Min(input.Length - input.Length % format.BlockAlign, data.Length));
            return data;
        }
    }
}
