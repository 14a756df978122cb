namespace DataManager.Bean
{
    /// <summary>
    /// A motion of a character (Motion table); the is* flags and remainTimes are set by the screens.
    /// </summary>
    public class MotionInfo
    {
        public string id;
        public string characterId;
        public string name;
        public string previewPath;
        public int price;
        public string deadLine;
        public int sortOrder;
        /// <summary>DateTime ticks</summary>
        public long updateTime;

        public bool isNew;
        public bool isFavorited;
        public bool isDownLoad;
        public bool isFavBtn;
        /// <summary>-1 priced, 0 free, 1..5 downloads left</summary>
        public int remainTimes;
    }
}
