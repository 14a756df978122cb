using System.Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Stored content versions (VersionInfo table), one per user id and type.
    /// </summary>
    public class VersionInfoTableAdapter
    {
        private DBCommon db;

        public VersionInfoTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// Null when no version is stored.
        /// </summary>
        public VersionInfo GetVersionInfo(string userId, int type)
        {
            DataTable table = db.ExecuteQuery<DataTable>("SELECT * FROM VersionInfo WHERE userId = @p0 AND type = @p1", userId, type);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            VersionInfo info = new VersionInfo();
            info.userId = userId;
            info.type = type;
            info.version = RowValue.Text(table.Rows[0], "version");
            return info;
        }

        /// <summary>
        /// Adds or replaces the version of the user id and type.
        /// </summary>
        public bool UpdateVersionInfo(VersionInfo info)
        {
            try
            {
                db.ExecuteNonQuery("INSERT OR REPLACE INTO VersionInfo (userId, type, version) VALUES (@p0, @p1, @p2)", info.userId, info.type, info.version);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }
    }
}
