using System.Data;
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

        /// <summary>
        /// Null when the user's profile is not stored.
        /// </summary>
        public UserInfo GetUserInfo(string userId)
        {
            DataTable table = db.ExecuteQuery<DataTable>("SELECT * FROM UserInfo WHERE userId = @p0", userId);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            UserInfo info = new UserInfo();
            info.userId = RowValue.Text(row, "userId");
            info.userName = RowValue.Text(row, "userName");
            info.nickName = RowValue.Text(row, "nickName");
            info.portraitPath = RowValue.Text(row, "portraitPath");
            info.portraitUrl = new UserInfo.UrlValue();
            info.portraitUrl.Value = RowValue.Text(row, "portraitUrl");
            info.homePage = new UserInfo.UrlValue();
            info.homePage.Value = RowValue.Text(row, "homePage");
            info.gender = RowValue.Text(row, "gender");
            info.gold = (int)RowValue.Number(row, "gold");
            info.memorySpace = RowValue.Text(row, "memorySpace");
            info.mail = RowValue.Text(row, "mail");
            return info;
        }
    }
}
