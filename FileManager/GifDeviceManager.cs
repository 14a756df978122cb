using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Info;

namespace GifManager
{
    /// <summary>
    /// Decodes GIFs with System.Drawing. libgdiplus (Mono) neither composes a frame over the ones
    /// before it nor lists every frame's delay, so each image's place, disposal and delay are read
    /// from the GIF's blocks and the frames are composed here as a browser shows them.
    /// </summary>
    public class GifDeviceManager
    {
        /// <summary>Delay given to frames that ask for less than 20 ms, as browsers do.</summary>
        private const int MIN_DELAY = 100;

        /// <summary>
        /// Sets width, height, frameCount, frames (full-canvas 32bpp ARGB, transparent where the
        /// GIF is), delays in ms and the colour table of the GIF.
        /// </summary>
        public static void ReadAnimeInfo(AnimeInfo info, byte[] gif)
        {
            List<int[]> images = Scan(gif);
            using (Image image = Image.FromStream(new MemoryStream(gif)))
            {
                int width = image.Width;
                int height = image.Height;
                int count = image.GetFrameCount(FrameDimension.Time);
                info.colorTable = Array.ConvertAll(image.Palette.Entries, c => c.ToArgb());
                info.colorTableSize = info.colorTable.Length;
                info.frames = new Bitmap[count];
                info.delays = new int[count];
                byte[] canvas = new byte[width * height * 4];
                for (int i = 0; i < count; i++)
                {
                    image.SelectActiveFrame(FrameDimension.Time, i);
                    byte[] pixels;
                    using (Bitmap frame = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics g = Graphics.FromImage(frame))
                        {
                            g.CompositingMode = CompositingMode.SourceCopy;
                            g.DrawImage(image, 0, 0, width, height);
                        }
                        pixels = GetPixels(frame);
                    }
                    // {x, y, width, height, disposal, delay in 1/100 s}
                    int[] block = i < images.Count ? images[i] : new int[] { 0, 0, width, height, 0, 0 };
                    byte[] saved = (byte[])canvas.Clone();
                    int right = Math.Min(width, block[0] + block[2]);
                    int bottom = Math.Min(height, block[1] + block[3]);
                    for (int y = block[1]; y < bottom; y++)
                    {
                        for (int x = block[0]; x < right; x++)
                        {
                            int offset = (y * width + x) * 4;
                            if (pixels[offset + 3] != 0)
                            {
                                Buffer.BlockCopy(pixels, offset, canvas, offset, 4);
                            }
                        }
                    }
                    info.frames[i] = CreateBitmap(canvas, width, height);
                    info.delays[i] = block[5] < 2 ? MIN_DELAY : block[5] * 10;
                    if (block[4] == 2)
                    {
                        for (int y = block[1]; y < bottom; y++)
                        {
                            Array.Clear(canvas, (y * width + block[0]) * 4, Math.Max(0, right - block[0]) * 4);
                        }
                    }
                    else if (block[4] == 3)
                    {
                        canvas = saved;
                    }
                }
                info.width = width;
                info.height = height;
                info.frameCount = count;
            }
        }

        /// <summary>Lists each image of the GIF as {x, y, width, height, disposal, delay}.</summary>
        private static List<int[]> Scan(byte[] gif)
        {
            List<int[]> images = new List<int[]>();
            int p = 13;
            if ((gif[10] & 0x80) != 0)
            {
                p += 3 * (2 << (gif[10] & 7));
            }
            int disposal = 0;
            int delay = 0;
            while (p + 9 < gif.Length && gif[p] != 0x3B)
            {
                if (gif[p] == 0x21)
                {
                    if (gif[p + 1] == 0xF9)
                    {
                        disposal = (gif[p + 3] >> 2) & 7;
                        delay = gif[p + 4] | gif[p + 5] << 8;
                    }
                    p = Skip(gif, p + 2);
                }
                else if (gif[p] == 0x2C)
                {
                    images.Add(new int[] { gif[p + 1] | gif[p + 2] << 8, gif[p + 3] | gif[p + 4] << 8,
                            gif[p + 5] | gif[p + 6] << 8, gif[p + 7] | gif[p + 8] << 8, disposal, delay });
                    int packed = gif[p + 9];
                    p += 10;
                    if ((packed & 0x80) != 0)
                    {
                        p += 3 * (2 << (packed & 7));
                    }
                    p = Skip(gif, p + 1);
                    disposal = 0;
                    delay = 0;
                }
                else
                {
                    break;
                }
            }
            return images;
        }

        /// <summary>Skips data sub-blocks up to and past their terminator.</summary>
        private static int Skip(byte[] gif, int p)
        {
            while (p < gif.Length && gif[p] != 0)
            {
                p += gif[p] + 1;
            }
            return p + 1;
        }

        /// <summary>The pixels as B, G, R, A bytes, row after row with no padding.</summary>
        public static byte[] GetPixels(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            byte[] pixels = new byte[width * height * 4];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width * 4, width * 4);
            }
            bitmap.UnlockBits(data);
            return pixels;
        }

        /// <summary>A 32bpp ARGB bitmap from pixels laid out as GetPixels returns them.</summary>
        public static Bitmap CreateBitmap(byte[] pixels, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
