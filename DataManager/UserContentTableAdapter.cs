using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Content items users bought or downloaded (UserContent table).
    /// </summary>
    public class UserContentTableAdapter
    {
        private DBCommon db;

        public UserContentTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// The item id of one of the users in idList (such as "&lt;uid&gt;','Common"), a row with
        /// a file first; null when none.
        /// </summary>
        public UserContentInfo GetUserContent(string idList, string id)
        {
            string[] ids = DBCommon.SplitIdList(idList);
            object[] values = new object[ids.Length + 1];
            values[0] = id;
            ids.CopyTo(values, 1);
            AVA.UserContentDataTable table = db.ExecuteQuery<AVA.UserContentDataTable>(
                "SELECT * FROM UserContent WHERE id = @p0 AND userId IN (" + DBCommon.Placeholders(1, ids.Length) + ") ORDER BY binPath IS NULL LIMIT 1", values);
            if (table.Count == 0)
            {
                return null;
            }
            AVA.UserContentRow row = (AVA.UserContentRow)table.Rows[0];
            UserContentInfo info = new UserContentInfo();
            info.userId = row.userId;
            info.type = (int)row.type;
            info.groupId = row.groupId;
            info.groupPreviewPath = row.groupPreviewPath;
            info.id = row.id;
            info.binPath = row.binPath;
            info.previewPath = row.previewPath;
            info.remainTimes = row.remainTimes;
            return info;
        }

        /// <summary>
        /// Adds or replaces the user's row of the item; a null binPath keeps the stored one.
        /// </summary>
        public bool InsertUserContent(UserContentInfo info)
        {
            try
            {
                db.ExecuteNonQuery("INSERT OR REPLACE INTO UserContent (userId, type, groupId, groupPreviewPath, id, binPath, previewPath, remainTimes) "
                    + "VALUES (@p0, @p1, @p2, @p3, @p4, COALESCE(@p5, (SELECT binPath FROM UserContent WHERE userId = @p0 AND id = @p4)), @p6, @p7)",
                    info.userId, info.type, info.groupId, info.groupPreviewPath, info.id, info.binPath, info.previewPath, info.remainTimes);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }
    }
}
