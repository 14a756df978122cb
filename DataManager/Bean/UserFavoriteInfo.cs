namespace DataManager.Bean
{
    /// <summary>
    /// A favourite of a user (UserFavorite table).
    /// </summary>
    public class UserFavoriteInfo
    {
        public string userId;
        public string id;
        /// <summary>0 motion</summary>
        public int type;
    }
}
