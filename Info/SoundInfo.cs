/*
 * Recorded sound layer settings with a string presence flag, file path, recording time and volume.
 */
using System;

namespace Info {
    public class SoundInfo {
        public const string EXIST_YES = "1";
        public const string EXIST_NO = "0";
        public const int DEFAULT_VOLUME = 50;
        public const int DEFAULT_TIME = 20;
        public string exist = EXIST_NO;
        public String path = "";
        public int recoderTime = DEFAULT_TIME;
        public int volume = DEFAULT_VOLUME;

        /// <summary>
        /// Resets presence, volume and time to defaults but leaves path unchanged.
        /// </summary>
        public void init() {
            exist = EXIST_NO;
            volume = DEFAULT_VOLUME;
            recoderTime = DEFAULT_TIME;
        }
    }

}
