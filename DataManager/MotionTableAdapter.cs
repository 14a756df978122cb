/*
 * Reads and writes Motion rows as MotionInfo objects through the shared DBCommon. Every read goes
 * through the private Query helper, which copies each typed row into a new MotionInfo. Lists sort
 * by sortOrder with id as the tie-break, so motions with equal sortOrder still come out in a fixed
 * order. updateTime is compared with a caller-given tick count to find new motions. Favourites and
 * purchases are picked by sub-queries on UserFavorite and UserContent.
 */
using System.Collections.Generic;
using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Motions of the characters (Motion table). Lists are in sortOrder.
    /// </summary>
    public class MotionTableAdapter
    {
        private DBCommon db;

        public MotionTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// True when the motion was stored at or after sinceTicks.
        /// </summary>
        public bool IsNewMotion(string id, long sinceTicks)
        {
            // COUNT(*) is converted with Convert.ToInt32 rather than cast, because a direct
            // unboxing cast to int fails when the provider boxes the count as a long.
            return System.Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM Motion WHERE id = @p0 AND updateTime >= @p1", id, sinceTicks)) > 0;
        }

        public bool InsertMotion(MotionInfo info)
        {
            try
            {
                // INSERT OR REPLACE replaces a conflicting row instead of failing, so storing a
                // known motion again refreshes all its fields, including updateTime.
                db.ExecuteNonQuery("INSERT OR REPLACE INTO Motion (id, characterId, name, previewPath, price, deadLine, sortOrder, updateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    info.id, info.characterId, info.name, info.previewPath, info.price, info.deadLine, info.sortOrder, info.updateTime);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the motions of the character.
        /// </summary>
        public bool DeleteMotionByCharacter(string characterId)
        {
            try
            {
                // Gives true even when the character had no motions to delete; only an
                // SqliteException gives false.
                db.ExecuteNonQuery("DELETE FROM Motion WHERE characterId = @p0", characterId);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when there is no such motion.
        /// </summary>
        public MotionInfo GetMotion(string id)
        {
            List<MotionInfo> list = Query("SELECT * FROM Motion WHERE id = @p0", id);
            // With no match the empty list yields null; if several rows matched, the first in
            // query order is returned.
            return list.Count == 0 ? null : list[0];
        }

        public List<MotionInfo> GetMotionList(string characterId)
        {
            return Query("SELECT * FROM Motion WHERE characterId = @p0 ORDER BY sortOrder, id", characterId);
        }

        /// <summary>
        /// The character's motions stored at or after sinceTicks.
        /// </summary>
        public List<MotionInfo> GetNewMotionList(string characterId, long sinceTicks)
        {
            return Query("SELECT * FROM Motion WHERE characterId = @p0 AND updateTime >= @p1 ORDER BY sortOrder, id", characterId, sinceTicks);
        }

        /// <summary>
        /// The character's motions the user marked as favourite.
        /// </summary>
        public List<MotionInfo> GetFavoriteMotionList(string userId, string characterId)
        {
            // Parameters are positional: @p0 is userId, @p1 is characterId and @p2 is the motion
            // favourite type. The sub-query therefore keeps only this user's motion favourites,
            // not favourites of other types.
            return Query("SELECT * FROM Motion WHERE characterId = @p1 AND id IN (SELECT id FROM UserFavorite WHERE userId = @p0 AND type = @p2) ORDER BY sortOrder, id",
                userId, characterId, UserFavoriteTableAdapter.TYPE_MOTION);
        }

        /// <summary>
        /// The character's motions the user has in UserContent.
        /// </summary>
        public List<MotionInfo> GetBuyMotionList(string userId, string characterId)
        {
            // Only the user's UserContent rows of type 0 count as bought motions here.
            return Query("SELECT * FROM Motion WHERE characterId = @p1 AND id IN (SELECT id FROM UserContent WHERE userId = @p0 AND type = 0) ORDER BY sortOrder, id",
                userId, characterId);
        }

        private List<MotionInfo> Query(string sql, params object[] values)
        {
            List<MotionInfo> list = new List<MotionInfo>();
            foreach (AVA.MotionRow row in db.ExecuteQuery<AVA.MotionDataTable>(sql, values))
            {
                MotionInfo info = new MotionInfo();
                info.id = row.id;
                info.characterId = row.characterId;
                info.name = row.name;
                info.previewPath = row.previewPath;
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
