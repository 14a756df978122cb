using DataManager.Bean;

namespace Services.Manager
{
    /// <summary>
    /// The signed-in user of this run: set by AnimationMainFormService.Login, cleared by LogOff.
    /// </summary>
    public class LoginUserManager
    {
        private static LoginUserManager instance = new LoginUserManager();

        public UserInfo userInfo;

        public string sessionKey;

        public static LoginUserManager getInstance()
        {
            return instance;
        }

        public bool isLogin()
        {
            return userInfo != null && !string.IsNullOrEmpty(sessionKey);
        }

        /// <summary>
        /// The signed-in user's id, "Common" when nobody is signed in.
        /// </summary>
        public string getUserId()
        {
            return isLogin() ? userInfo.userId : "Common";
        }
    }
}
