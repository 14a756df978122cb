using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataManager;
using DataManager.Bean;
using HttpServices;
using Microsoft.Win32;
using Services.Manager;
using Util;

namespace Services
{
    /// <summary>
    /// Sign-in, profile and stored logins, the anime list and the settings of the main window.
    /// </summary>
    public class AnimationMainFormService
    {
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private const string RUN_VALUE = "AVA";

        /// <summary>
        /// At most count stored logins, latest first.
        /// </summary>
        public List<LoginInfo> getLoginedUserInfo(int count)
        {
            return ServiceDb.Run(db => new LoginInfoTableAdapter(db).GetLoginInfoList(count));
        }

        /// <summary>
        /// The animes of the users in userIdList (such as "&lt;uid&gt;','Common"), newest first.
        /// </summary>
        public List<LocalAnimeInfo> GetLocalAnimeList(string userIdList)
        {
            return ServiceDb.Run(db => new LocalAnimeTableAdapter(db).GetLocalAnimeList(userIdList));
        }

        /// <summary>
        /// Signs in at the server and keeps the user and session in LoginUserManager. Returns ""
        /// or the server's message id.
        /// </summary>
        public string Login(string userId, string password)
        {
            string sessionKey = "";
            HttpServiceManager.ApiUserInfo user = new HttpServiceManager.ApiUserInfo();
            string result = HttpServiceManager.Login(userId, password, Constants.CLIENT_COMMON, ref sessionKey, ref user);
            if (!"".Equals(result))
            {
                return result;
            }
            UserInfo info = new UserInfo();
            info.userId = user.userId;
            info.userName = user.userName;
            info.nickName = user.nickName;
            info.portraitUrl = new UserInfo.UrlValue();
            info.portraitUrl.Value = user.portraitUrl;
            info.homePage = new UserInfo.UrlValue();
            info.homePage.Value = user.homePage;
            info.gender = user.gender;
            info.gold = user.gold;
            info.memorySpace = user.memorySpace;
            info.mail = user.mail;
            LoginUserManager.getInstance().userInfo = info;
            LoginUserManager.getInstance().sessionKey = sessionKey;
            return "";
        }

        public int DeleteLoginInfo(string userId)
        {
            return ServiceDb.Run(db => new LoginInfoTableAdapter(db).DeleteLoginInfo(userId));
        }

        /// <summary>
        /// Returns 1 when stored.
        /// </summary>
        public int InsertLoginInfo(LoginInfo info)
        {
            return ServiceDb.Run(db => new LoginInfoTableAdapter(db).InsertLoginInfo(info));
        }

        /// <summary>
        /// Stores the signed-in user's profile; returns 1 when stored.
        /// </summary>
        public int SaveUserInfo()
        {
            return ServiceDb.Run(db => new UserInfoTableAdapter(db).SaveUserInfo(LoginUserManager.getInstance().userInfo));
        }

        /// <summary>
        /// Signs out at the server and forgets the user. A refusal by the server is thrown as
        /// PELVIVIOException after the user is forgotten. Nothing happens when nobody is signed in.
        /// </summary>
        public void LogOff()
        {
            LoginUserManager manager = LoginUserManager.getInstance();
            if (!manager.isLogin())
            {
                return;
            }
            string result = HttpServiceManager.LogOff(manager.sessionKey, Constants.CLIENT_COMMON);
            manager.userInfo = null;
            manager.sessionKey = null;
            if (!"".Equals(result))
            {
                throw new PELVIVIOException(result);
            }
        }

        /// <summary>
        /// Adds (autoRun) or removes the program in the current user's Run key; false when the
        /// registry could not be written.
        /// </summary>
        public bool AutoRunSet(string exePath, bool autoRun)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY);
                if (autoRun)
                {
                    key.SetValue(RUN_VALUE, "\"" + exePath + "\"");
                }
                else
                {
                    key.DeleteValue(RUN_VALUE, false);
                }
                key.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the signed-in user's nickname and gender to the server and stores the profile.
        /// Returns "" or the server's message id.
        /// </summary>
        public string UpdateUserInfo()
        {
            LoginUserManager manager = LoginUserManager.getInstance();
            string result = HttpServiceManager.UpdateUserInfo(manager.sessionKey, manager.userInfo.nickName, manager.userInfo.gender, Constants.CLIENT_COMMON);
            if ("".Equals(result))
            {
                SaveUserInfo();
            }
            return result;
        }

        /// <summary>
        /// Deletes the anime's row (info.userId may be a list such as "&lt;uid&gt;','Common") and
        /// its folder, the one holding binPath.
        /// </summary>
        public bool DeleteLocalAnimeList(LocalAnimeInfo info)
        {
            if (!ServiceDb.Run(db => new LocalAnimeTableAdapter(db).DeleteLocalAnime(info.userId, info.animeId)))
            {
                return false;
            }
            DirectoryInfo folder = new FileInfo(info.binPath).Directory;
            if (folder.Exists)
            {
                folder.Delete(true);
            }
            return true;
        }

        /// <summary>
        /// Opens the server page url (such as Constants.HELP_URL) in the web browser.
        /// </summary>
        public void OpenLink(string url)
        {
            Help.ShowHelp(null, Constants.ROOT + url);
        }
    }
}
