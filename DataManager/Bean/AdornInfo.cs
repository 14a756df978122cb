namespace DataManager.Bean
{
    /// <summary>
    /// An adorn of a group (Adorn table); the is* flags and remainTimes are set by the screens.
    /// </summary>
    public class AdornInfo
    {
        public string id;
        public string adornGroupId;
        public string name;
        public string previewPath;
        public int price;
        public string deadLine;
        public int sortOrder;
        /// <summary>DateTime ticks</summary>
        public long updateTime;

        public bool isNew;
        public bool isDownLoad;
        /// <summary>-1 priced, 0 free, 1..5 downloads left</summary>
        public int remainTimes;
    }
}
