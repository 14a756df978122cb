using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Profiles of signed-in users (UserInfo table), one per user id.
    /// </summary>
    public class UserInfoTableAdapter
    {
        private DBCommon db;

        public UserInfoTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// Adds or replaces the user's profile; returns the rows written (1), 0 on failure.
        /// </summary>
        public int SaveUserInfo(UserInfo info)
        {
            try
            {
                return db.ExecuteNonQuery("INSERT OR REPLACE INTO UserInfo (userId, userName, nickName, portraitPath, portraitUrl, homePage, gender, gold, memorySpace, mail) "
                    + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                    info.userId, info.userName, info.nickName, info.portraitPath,
                    info.portraitUrl == null ? null : info.portraitUrl.Value, info.homePage == null ? null : info.homePage.Value,
                    info.gender, info.gold, info.memorySpace, info.mail);
            }
            catch (SqliteException)
            {
                return 0;
            }
        }
    }
}
