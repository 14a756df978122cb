namespace DataManager.Bean
{
    /// <summary>
    /// A stored sign-in (LoginInfo table).
    /// </summary>
    public class LoginInfo
    {
        public string userId;
        public string password;
        public bool autoLogin;
        /// <summary>DateTime ticks as text</summary>
        public string loginTime;
    }
}
