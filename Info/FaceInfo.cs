/*
 * Face layer settings: identity, path, bitmap, and adjustments for saturation, luminance, angle
 * and scale.
 */
using System;
using System.Drawing;

namespace Info {
    public class FaceInfo {
        public const int DEFAULT_LUM = 2;
        public const int DEFAULT_SAT = 2;
        public const int LUM_NUM = 10;
        public const float SAT_NUM = 0.1f;

        public String id = "";
        public String path = "";
        public Bitmap image = null;

        /// <summary>
        /// Both levels are whole-number steps and start at the default of 2.
        /// </summary>
        public int sat = DEFAULT_SAT;
        public int lum = DEFAULT_LUM;
        /// <summary>Turn of the face in degrees, -60 to 60.</summary>
        public int angle;
        public float scale = 1;
    }

}
