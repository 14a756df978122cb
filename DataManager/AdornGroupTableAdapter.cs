/*
 * Stores, removes and reads AdornGroup rows through the shared DBCommon, and Query turns each
 * typed row into an AdornGroupInfo. Write methods report a SqliteException as false. The read
 * methods return null or an empty list when nothing matches.
 */
using System.Collections.Generic;
using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Adorn groups (AdornGroup table). Lists are in sortOrder.
    /// </summary>
    public class AdornGroupTableAdapter
    {
        private DBCommon db;

        public AdornGroupTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        public bool InsertAdornGroup(AdornGroupInfo info)
        {
            try
            {
                // INSERT OR REPLACE overwrites the group with the same id, its primary key, so
                // saving a group twice keeps one row with the newer values.
                db.ExecuteNonQuery("INSERT OR REPLACE INTO AdornGroup (id, name, sortOrder, previewPath, version) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    info.id, info.name, info.sortOrder, info.previewPath, info.version);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        public bool DeleteAdornGroup(string id)
        {
            try
            {
                // Removes only the group row; its adorns stay in Adorn until DeleteAdornByGroup is
                // called, and true comes back even when no row matched.
                db.ExecuteNonQuery("DELETE FROM AdornGroup WHERE id = @p0", id);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when there is no such group.
        /// </summary>
        public AdornGroupInfo GetAdornGroup(string id)
        {
            List<AdornGroupInfo> list = Query("SELECT * FROM AdornGroup WHERE id = @p0", id);
            return list.Count == 0 ? null : list[0];
        }

        public List<AdornGroupInfo> GetAdornGroupList()
        {
            // Ties in sortOrder fall back to id, so the order is the same between calls.
            return Query("SELECT * FROM AdornGroup ORDER BY sortOrder, id");
        }

        private List<AdornGroupInfo> Query(string sql, params object[] values)
        {
            List<AdornGroupInfo> list = new List<AdornGroupInfo>();
            foreach (AVA.AdornGroupRow row in db.ExecuteQuery<AVA.AdornGroupDataTable>(sql, values))
            {
                AdornGroupInfo info = new AdornGroupInfo();
                info.id = row.id;
                info.name = row.name;
                info.sortOrder = (int)row.sortOrder;
                info.previewPath = row.previewPath;
                info.version = row.version;
                list.Add(info);
            }
            return list;
        }
    }
}
