using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using OpenCvSharp;

namespace FaceDect
{
    /// <summary>
    /// Finds the faces in a photo with OpenCV's frontal-face cascade and writes each one, cut
    /// square with a margin around it, as a PNG marked by ManyuImgChecker.Mark beside the photo.
    /// The photo is read and the faces written through System.Drawing: OpenCV's own image codecs
    /// fail once System.Drawing's native libjpeg/libpng are loaded in the process.
    /// </summary>
    public class FaceDector
    {
        private const string CASCADE_FILE = "/usr/share/opencv4/haarcascades/haarcascade_frontalface_default.xml";
        // Side of the cut square, relative to the side of the rectangle the cascade finds, so
        // that forehead and chin lie inside like in a face outline.
        private const double MARGIN_SCALE = 1.5;

        private string imagePath;

        public FaceDector(string imagePath)
        {
            this.imagePath = imagePath;
        }

        /// <summary>
        /// Paths of the face files, largest face first; an empty array when there is none.
        /// </summary>
        public string[] getFacePath()
        {
            using (Bitmap image = new Bitmap(imagePath))
            {
                Rect[] faces;
                BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                using (Mat bgr = Mat.FromPixelData(data.Height, data.Width, MatType.CV_8UC3, data.Scan0, data.Stride))
                using (Mat gray = new Mat())
                using (CascadeClassifier cascade = new CascadeClassifier(CASCADE_FILE))
                {
                    Cv2.CvtColor(bgr, gray, ColorConversionCodes.BGR2GRAY);
                    faces = cascade.DetectMultiScale(gray, 1.1, 5, HaarDetectionTypes.ScaleImage, new OpenCvSharp.Size(30, 30));
                }
                image.UnlockBits(data);

                string basePath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(imagePath)), Path.GetFileNameWithoutExtension(imagePath));
                string[] paths = new string[faces.Length];
                int i = 0;
                foreach (Rect face in faces.OrderByDescending(r => r.Width * r.Height))
                {
                    int side = Math.Min((int)(face.Width * MARGIN_SCALE), Math.Min(image.Width, image.Height));
                    int x = Math.Max(0, Math.Min(face.X + face.Width / 2 - side / 2, image.Width - side));
                    int y = Math.Max(0, Math.Min(face.Y + face.Height / 2 - side / 2, image.Height - side));
                    using (Bitmap crop = image.Clone(new Rectangle(x, y, side, side), PixelFormat.Format24bppRgb))
                    using (MemoryStream png = new MemoryStream())
                    {
                        crop.Save(png, ImageFormat.Png);
                        paths[i] = basePath + "_face" + i + ".png";
                        File.WriteAllBytes(paths[i], ManyuImgChecker.Mark(png.ToArray()));
                    }
                    i++;
                }
                return paths;
            }
        }
    }
}
