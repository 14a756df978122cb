using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Util
{
    public class UtilFunc
    {
        public static int GetMin(int[] values)
        {
            int min = values[0];
            foreach (int value in values)
            {
                min = Math.Min(min, value);
            }
            return min;
        }

        /// <summary>
        /// Returns a new bitmap holding the image turned by the given degrees about its centre,
        /// large enough for the turned image; the corners it leaves are transparent.
        /// </summary>
        public static Bitmap Rotate(Bitmap image, double degrees)
        {
            double radians = degrees * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(radians));
            double sin = Math.Abs(Math.Sin(radians));
            int width = (int)Math.Ceiling(image.Width * cos + image.Height * sin);
            int height = (int)Math.Ceiling(image.Width * sin + image.Height * cos);
            Bitmap result = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.Transparent);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform((float)degrees);
                g.DrawImage(image, -image.Width / 2f, -image.Height / 2f, image.Width, image.Height);
            }
            return result;
        }
    }
}
