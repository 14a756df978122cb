namespace DataManager.Bean
{
    /// <summary>
    /// A saved anime (LocalAnime table).
    /// </summary>
    public class LocalAnimeInfo
    {
        public string userId;
        public string animeKey;
        public string animeId;
        public string name;
        /// <summary>0 WK (draft), 1 AVA (work)</summary>
        public int type;
        public string binPath;
        public string previewPath;
    }
}
