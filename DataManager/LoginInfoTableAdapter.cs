using System.Collections.Generic;
using System.Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Stored sign-ins (LoginInfo table), one per user id.
    /// </summary>
    public class LoginInfoTableAdapter
    {
        private DBCommon db;

        public LoginInfoTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// At most count stored sign-ins, latest loginTime first.
        /// </summary>
        public List<LoginInfo> GetLoginInfoList(int count)
        {
            DataTable table = db.ExecuteQuery<DataTable>("SELECT * FROM LoginInfo ORDER BY CAST(loginTime AS INTEGER) DESC LIMIT @p0", count);
            List<LoginInfo> list = new List<LoginInfo>();
            foreach (DataRow row in table.Rows)
            {
                LoginInfo info = new LoginInfo();
                info.userId = RowValue.Text(row, "userId");
                info.password = RowValue.Text(row, "password");
                info.autoLogin = RowValue.Number(row, "autoLogin") != 0;
                info.loginTime = RowValue.Text(row, "loginTime");
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// Adds or replaces the user's sign-in; returns the rows written (1), 0 on failure.
        /// </summary>
        public int InsertLoginInfo(LoginInfo info)
        {
            try
            {
                return db.ExecuteNonQuery("INSERT OR REPLACE INTO LoginInfo (userId, password, autoLogin, loginTime) VALUES (@p0, @p1, @p2, @p3)",
                    info.userId, info.password, info.autoLogin ? 1 : 0, info.loginTime);
            }
            catch (SqliteException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the rows deleted (0 or 1), -1 on failure.
        /// </summary>
        public int DeleteLoginInfo(string userId)
        {
            try
            {
                return db.ExecuteNonQuery("DELETE FROM LoginInfo WHERE userId = @p0", userId);
            }
            catch (SqliteException)
            {
                return -1;
            }
        }
    }
}
