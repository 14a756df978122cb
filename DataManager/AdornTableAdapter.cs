/*
 * Stores, removes and reads Adorn rows through the shared DBCommon, and Query turns each typed row
 * into an AdornInfo. isNew, isDownLoad and remainTimes on the result are left at their defaults
 * here.
 */
using System.Collections.Generic;
using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Adorns of the adorn groups (Adorn table). Lists are in sortOrder.
    /// </summary>
    public class AdornTableAdapter
    {
        private DBCommon db;

        public AdornTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// True when the adorn was stored at or after sinceTicks.
        /// </summary>
        public bool IsNewAdorn(string id, long sinceTicks)
        {
            // id is the primary key, so COUNT is 0 or 1. The test is inclusive: with updateTime
            // 500 and sinceTicks 500 the adorn counts as new, and a NULL updateTime never does.
            return System.Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM Adorn WHERE id = @p0 AND updateTime >= @p1", id, sinceTicks)) > 0;
        }

        public bool InsertAdorn(AdornInfo info)
        {
            try
            {
                // INSERT OR REPLACE overwrites the adorn with the same id, which also moves it to
                // the new adornGroupId if that changed.
                db.ExecuteNonQuery("INSERT OR REPLACE INTO Adorn (id, adornGroupId, name, previewPath, price, deadLine, sortOrder, updateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    info.id, info.adornGroupId, info.name, info.previewPath, info.price, info.deadLine, info.sortOrder, info.updateTime);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the adorns of the group.
        /// </summary>
        public bool DeleteAdornByGroup(string adornGroupId)
        {
            try
            {
                // Removes every adorn of the group and returns true even when there were none; a
                // SqliteException gives false.
                db.ExecuteNonQuery("DELETE FROM Adorn WHERE adornGroupId = @p0", adornGroupId);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when there is no such adorn.
        /// </summary>
        public AdornInfo GetAdorn(string id)
        {
            List<AdornInfo> list = Query("SELECT * FROM Adorn WHERE id = @p0", id);
            return list.Count == 0 ? null : list[0];
        }

        public List<AdornInfo> GetAdornListByGroup(string adornGroupId)
        {
            // Sorted by sortOrder, with id deciding ties.
            return Query("SELECT * FROM Adorn WHERE adornGroupId = @p0 ORDER BY sortOrder, id", adornGroupId);
        }

        private List<AdornInfo> Query(string sql, params object[] values)
        {
            List<AdornInfo> list = new List<AdornInfo>();
            foreach (AVA.AdornRow row in db.ExecuteQuery<AVA.AdornDataTable>(sql, values))
            {
                AdornInfo info = new AdornInfo();
                info.id = row.id;
                info.adornGroupId = row.adornGroupId;
                info.name = row.name;
                info.previewPath = row.previewPath;
                // price and sortOrder are narrowed from long to int; a NULL column arrives here as
                // 0.
                info.price = (int)row.price;
                info.deadLine = row.deadLine;
                info.sortOrder = (int)row.sortOrder;
                info.updateTime = row.updateTime;
                list.Add(info);
            }
            return list;
        }
    }
}
