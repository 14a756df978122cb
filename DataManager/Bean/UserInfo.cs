namespace DataManager.Bean
{
    /// <summary>
    /// The signed-in user (profile from the server; kept in the UserInfo table).
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// A text value that may be absent (null object) or empty.
        /// </summary>
        public class UrlValue
        {
            public string Value;
        }

        public string userId;
        public string userName;
        public string nickName;
        public string portraitPath;
        public UrlValue portraitUrl;
        public UrlValue homePage;
        /// <summary>"0" man, "1" woman, "X" secret</summary>
        public string gender;
        public int gold;
        public string memorySpace;
        public string mail;
    }
}
