using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace FaceDect
{
    /// <summary>
    /// A pre-made face image is a face PNG that FaceDector wrote: it carries a tEXt chunk
    /// "Comment" = "FaceDect.FaceDector" and is used as it is, without detection.
    /// </summary>
    public static class ManyuImgChecker
    {
        private static readonly byte[] MARK_TEXT = Encoding.ASCII.GetBytes("Comment\0FaceDect.FaceDector");

        public static bool CheckManyUImg(string path)
        {
            byte[] png = File.ReadAllBytes(path);
            if (png.Length < 8 || Encoding.ASCII.GetString(png, 1, 3) != "PNG")
            {
                return false;
            }
            // Chunks follow the 8-byte signature: length, type, data, CRC. Mark puts its text
            // right after the header, so the search ends at the image data.
            int offset = 8;
            while (offset + 12 <= png.Length)
            {
                int length = png[offset] << 24 | png[offset + 1] << 16 | png[offset + 2] << 8 | png[offset + 3];
                string type = Encoding.ASCII.GetString(png, offset + 4, 4);
                if (type == "IDAT" || length < 0 || offset + 12 + length > png.Length)
                {
                    break;
                }
                if (type == "tEXt" && Encoding.ASCII.GetString(png, offset + 8, length) == Encoding.ASCII.GetString(MARK_TEXT))
                {
                    return true;
                }
                offset += 12 + length;
            }
            return false;
        }

        public static Bitmap getFaceFromManyUImg(string path)
        {
            return new Bitmap(path);
        }

        /// <summary>
        /// Puts the mark chunk right after the header chunk (8 + 25 bytes) of a PNG.
        /// </summary>
        internal static byte[] Mark(byte[] png)
        {
            byte[] chunk = new byte[12 + MARK_TEXT.Length];
            chunk[3] = (byte)MARK_TEXT.Length;
            Encoding.ASCII.GetBytes("tEXt").CopyTo(chunk, 4);
            MARK_TEXT.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + MARK_TEXT.Length; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            crc = ~crc;
            chunk[chunk.Length - 4] = (byte)(crc >> 24);
            chunk[chunk.Length - 3] = (byte)(crc >> 16);
            chunk[chunk.Length - 2] = (byte)(crc >> 8);
            chunk[chunk.Length - 1] = (byte)crc;
            byte[] result = new byte[png.Length + chunk.Length];
            Array.Copy(png, result, 33);
            chunk.CopyTo(result, 33);
            Array.Copy(png, 33, result, 33 + chunk.Length, png.Length - 33);
            return result;
        }
    }
}
