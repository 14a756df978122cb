/*
 * Holds one ornament's identity, group, file paths, placement offsets, scale, raw bytes and
 * decoded bitmap.
 */
using System.Drawing;

namespace Info
{
    public class AdornInfo
    {
        public string id = "";
        public string path = "";
        public string adornGroupId = "";
        public string previewPath = "";
        public float translateX;
        public float translateY;
        public float scale = 1;
        public byte[] buffer;
        public Bitmap image;
    }
}
