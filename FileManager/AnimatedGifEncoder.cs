using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace GifManager
{
    /// <summary>
    /// Writes an animated GIF89a: a logical screen the size of the first frame, a NETSCAPE2.0
    /// loop extension once SetRepeat was called (0 = loop for ever), and per frame a graphic
    /// control extension (delay, disposal, transparency), an image descriptor with a 256-entry
    /// local colour table and the LZW-coded colour indexes. Pixels with alpha below 128 become
    /// transparent (index 255). This class maps colours onto a fixed 6 x 7 x 6 palette;
    /// OctreeAnimatedGifEncoder picks each frame's palette instead.
    /// </summary>
    public class AnimatedGifEncoder
    {
        private const int TRANSPARENT = 255;

        private Stream output;
        private int width;
        private int height;
        private int delay;
        private int repeat = -1;
        private byte[] block = new byte[255];
        private int blockLength;
        private int bitBuffer;
        private int bitCount;

        public void Start(string file)
        {
            output = new FileStream(file, FileMode.Create, FileAccess.Write);
            width = 0;
        }

        /// <summary>Delay of the frames added next, in milliseconds (kept in 1/100 s).</summary>
        public void SetDelay(int ms)
        {
            delay = (ms + 5) / 10;
        }

        /// <summary>How often the animation repeats; 0 loops for ever.</summary>
        public void SetRepeat(int iter)
        {
            repeat = iter;
        }

        public void AddFrame(Image image)
        {
            if (width == 0)
            {
                width = image.Width;
                height = image.Height;
                Write(Encoding.ASCII.GetBytes("GIF89a"));
                Write(new byte[] { (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8), 0x70, 0, 0 });
                if (repeat >= 0)
                {
                    Write(new byte[] { 0x21, 0xFF, 11 });
                    Write(Encoding.ASCII.GetBytes("NETSCAPE2.0"));
                    Write(new byte[] { 3, 1, (byte)repeat, (byte)(repeat >> 8), 0 });
                }
            }
            byte[] pixels;
            using (Bitmap frame = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                pixels = GifDeviceManager.GetPixels(frame);
            }
            int[] palette = MakePalette(pixels);
            byte[] indexes = new byte[width * height];
            bool transparent = false;
            Dictionary<int, byte> cache = new Dictionary<int, byte>();
            for (int i = 0; i < indexes.Length; i++)
            {
                if (pixels[i * 4 + 3] < 128)
                {
                    indexes[i] = TRANSPARENT;
                    transparent = true;
                    continue;
                }
                int rgb = pixels[i * 4 + 2] << 16 | pixels[i * 4 + 1] << 8 | pixels[i * 4];
                byte index;
                if (!cache.TryGetValue(rgb, out index))
                {
                    index = Nearest(palette, rgb);
                    cache[rgb] = index;
                }
                indexes[i] = index;
            }
            // Disposal 2 (back to transparent) for frames with holes, 1 (leave) for the others.
            Write(new byte[] { 0x21, 0xF9, 4, (byte)(transparent ? 9 : 4), (byte)delay, (byte)(delay >> 8), TRANSPARENT, 0 });
            Write(new byte[] { 0x2C, 0, 0, 0, 0, (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8), 0x87 });
            byte[] table = new byte[256 * 3];
            for (int i = 0; i < palette.Length; i++)
            {
                table[i * 3] = (byte)(palette[i] >> 16);
                table[i * 3 + 1] = (byte)(palette[i] >> 8);
                table[i * 3 + 2] = (byte)palette[i];
            }
            Write(table);
            WriteLzw(indexes);
        }

        public void Finish()
        {
            output.WriteByte(0x3B);
            output.Close();
        }

        /// <summary>At most 255 colours (0xRRGGBB) for the frame's opaque pixels.</summary>
        protected virtual int[] MakePalette(byte[] pixels)
        {
            int[] palette = new int[6 * 7 * 6];
            for (int i = 0; i < palette.Length; i++)
            {
                palette[i] = (i / 42 * 51) << 16 | (i / 6 % 7 * 255 / 6) << 8 | (i % 6 * 51);
            }
            return palette;
        }

        private static byte Nearest(int[] palette, int rgb)
        {
            int best = 0;
            int bestDistance = int.MaxValue;
            for (int i = 0; i < palette.Length; i++)
            {
                int r = (palette[i] >> 16 & 255) - (rgb >> 16 & 255);
                int g = (palette[i] >> 8 & 255) - (rgb >> 8 & 255);
                int b = (palette[i] & 255) - (rgb & 255);
                int distance = r * r + g * g + b * b;
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }
            return (byte)best;
        }

        /// <summary>
        /// GIF LZW with minimum code size 8: clear 256, end 257, codes of 9 to 12 bits packed
        /// least significant bit first into sub-blocks of up to 255 bytes; a full table (4096
        /// codes) is cleared and started again.
        /// </summary>
        private void WriteLzw(byte[] indexes)
        {
            output.WriteByte(8);
            Dictionary<int, int> table = new Dictionary<int, int>();
            int bits = 9;
            int next = 258;
            WriteCode(256, bits);
            int prefix = indexes[0];
            for (int i = 1; i < indexes.Length; i++)
            {
                int key = prefix << 8 | indexes[i];
                int code;
                if (table.TryGetValue(key, out code))
                {
                    prefix = code;
                    continue;
                }
                WriteCode(prefix, bits);
                if (next < 4096)
                {
                    table[key] = next++;
                    if (next > 1 << bits)
                    {
                        bits++;
                    }
                }
                else
                {
                    WriteCode(256, bits);
                    table.Clear();
                    next = 258;
                    bits = 9;
                }
                prefix = indexes[i];
            }
            WriteCode(prefix, bits);
            WriteCode(257, bits);
            if (bitCount > 0)
            {
                WriteByte((byte)bitBuffer);
            }
            bitBuffer = 0;
            bitCount = 0;
            FlushBlock();
            output.WriteByte(0);
        }

        private void WriteCode(int code, int bits)
        {
            bitBuffer |= code << bitCount;
            bitCount += bits;
            while (bitCount >= 8)
            {
                WriteByte((byte)bitBuffer);
                bitBuffer >>= 8;
                bitCount -= 8;
            }
        }

        private void WriteByte(byte b)
        {
            block[blockLength++] = b;
            if (blockLength == 255)
            {
                FlushBlock();
            }
        }

        private void FlushBlock()
        {
            if (blockLength > 0)
            {
                output.WriteByte((byte)blockLength);
                output.Write(block, 0, blockLength);
                blockLength = 0;
            }
        }

        private void Write(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
        }
    }
}
