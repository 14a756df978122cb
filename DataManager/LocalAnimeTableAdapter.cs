/*
 * Maps LocalAnime rows to and from LocalAnimeInfo objects through the shared DBCommon: it inserts
 * one anime, and lists or deletes animes filtered by a list of user ids. Both filtered methods
 * split the id list with DBCommon.SplitIdList and build an IN clause with one numbered placeholder
 * per id. The ids therefore travel as bound parameters, not as text pasted into the SQL.
 */
using System.Collections.Generic;
using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Saved animes (LocalAnime table).
    /// </summary>
    public class LocalAnimeTableAdapter
    {
        private DBCommon db;

        public LocalAnimeTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// Gives true only when exactly one row was inserted; a SqliteException such as a
        /// constraint failure gives false instead of propagating.
        /// </summary>
        public bool insertLocalAnime(LocalAnimeInfo info)
        {
            try
            {
                return db.ExecuteNonQuery("INSERT INTO LocalAnime (userId, animeKey, animeId, name, type, binPath, previewPath) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    info.userId, info.animeKey, info.animeId, info.name, info.type, info.binPath, info.previewPath) == 1;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// The animes of the users in userIdList (such as "&lt;uid&gt;','Common"), newest first.
        /// </summary>
        public List<LocalAnimeInfo> GetLocalAnimeList(string userIdList)
        {
            string[] ids = DBCommon.SplitIdList(userIdList);
            // animeId is cast to INTEGER for the sort, so "10" comes before "9" in descending
            // order, whereas a text comparison would put "9" first.
            AVA.LocalAnimeDataTable table = db.ExecuteQuery<AVA.LocalAnimeDataTable>(
                "SELECT * FROM LocalAnime WHERE userId IN (" + DBCommon.Placeholders(0, ids.Length) + ") ORDER BY CAST(animeId AS INTEGER) DESC", ids);
            List<LocalAnimeInfo> list = new List<LocalAnimeInfo>();
            foreach (AVA.LocalAnimeRow row in table)
            {
                LocalAnimeInfo info = new LocalAnimeInfo();
                info.userId = row.userId;
                info.animeKey = row.animeKey;
                info.animeId = row.animeId;
                info.name = row.name;
                info.type = (int)row.type;
                info.binPath = row.binPath;
                info.previewPath = row.previewPath;
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// Deletes the anime animeId of one of the users in userIdList; false when no row matched.
        /// </summary>
        public bool DeleteLocalAnime(string userIdList, string animeId)
        {
            string[] ids = DBCommon.SplitIdList(userIdList);
            // The parameter array holds animeId at index 0 for @p0, then the ids copied from index
            // 1. That is why the placeholders for the IN list start at 1: with two ids they fill
            // @p1 and @p2.
            object[] values = new object[ids.Length + 1];
            values[0] = animeId;
            ids.CopyTo(values, 1);
            try
            {
                // The user filter means an anime stored under a user outside the list is left
                // alone and gives false.
                return db.ExecuteNonQuery("DELETE FROM LocalAnime WHERE animeId = @p0 AND userId IN (" + DBCommon.Placeholders(1, ids.Length) + ")", values) > 0;
            }
            catch (SqliteException)
            {
                return false;
            }
        }
    }
}
