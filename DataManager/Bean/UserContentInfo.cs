namespace DataManager.Bean
{
    /// <summary>
    /// A content item a user bought or downloaded (UserContent table).
    /// </summary>
    public class UserContentInfo
    {
        public string userId;
        /// <summary>0 motion, 1 adorn</summary>
        public int type;
        public string groupId;
        public string groupPreviewPath;
        public string id;
        public string binPath;
        public string previewPath;
        public long remainTimes;
    }
}
