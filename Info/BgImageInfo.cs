/*
 * Background layer settings: a string presence flag starting as absent, the bitmap, its scale and
 * offsets.
 */
using System.Drawing;

namespace Info {
    public class BgImageInfo {
        public const string EXIST_YES = "1";
        public const string EXIST_NO = "0";

        public string exist = EXIST_NO;
        public Bitmap image = null;
        public float scale = 1;
        public float translateX;
        public float translateY;
    }

}
