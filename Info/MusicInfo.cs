/*
 * Music layer choice: resource id, factory-default track code, name, and a volume starting at 30.
 */
using System;
using Factory;

namespace Info {
    public class MusicInfo {
        public const int DEFAULT_VOLUME = 30;

        public int resId;
        public int value = MusicFactory.MUSIC_DEFAULT;
        public String name = "";
        public int volume = DEFAULT_VOLUME;
    }
}
