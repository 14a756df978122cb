/*
 * Stores, removes and reads Character rows through the shared DBCommon. It also selects characters
 * by what their motions show in the Motion, UserFavorite and UserContent tables. Every read goes
 * through Query, which turns each typed row into a CharacterInfo. Values are bound in the order
 * passed, as @p0, @p1.
 */
using System.Collections.Generic;
using Data;
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Characters (Character table). Lists are in sortOrder.
    /// </summary>
    public class CharacterTableAdapter
    {
        private DBCommon db;

        public CharacterTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        public bool InsertCharacter(CharacterInfo info)
        {
            try
            {
                // INSERT OR REPLACE overwrites the character with the same id; a SqliteException
                // gives false.
                db.ExecuteNonQuery("INSERT OR REPLACE INTO Character (id, name, sortOrder, previewPath, version) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    info.id, info.name, info.sortOrder, info.previewPath, info.version);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        public bool DeleteCharacter(string id)
        {
            try
            {
                // Only the character row is removed; its motions in Motion are not touched.
                db.ExecuteNonQuery("DELETE FROM Character WHERE id = @p0", id);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when there is no such character.
        /// </summary>
        public CharacterInfo GetCharacter(string id)
        {
            // id is the primary key, so at most one row comes back.
            List<CharacterInfo> list = Query("SELECT * FROM Character WHERE id = @p0", id);
            return list.Count == 0 ? null : list[0];
        }

        public List<CharacterInfo> GetCharacterList()
        {
            return Query("SELECT * FROM Character ORDER BY sortOrder, id");
        }

        /// <summary>
        /// Characters with a motion stored at or after sinceTicks.
        /// </summary>
        public List<CharacterInfo> GetNewCharacterList(long sinceTicks)
        {
            // The IN subquery lists a character once however many of its motions qualify; a motion
            // whose characterId names no Character row adds nothing.
            return Query("SELECT * FROM Character WHERE id IN (SELECT characterId FROM Motion WHERE updateTime >= @p0) ORDER BY sortOrder, id", sinceTicks);
        }

        /// <summary>
        /// Characters with a motion the user marked as favourite (favourite type, 0 = motion).
        /// </summary>
        public List<CharacterInfo> GetFavoriteCharacterList(string userId, int type)
        {
            // f.type filters the favourite, and f.id must equal a motion id, so a favourite with
            // no matching motion contributes no character.
            return Query("SELECT * FROM Character WHERE id IN (SELECT m.characterId FROM Motion m JOIN UserFavorite f ON f.id = m.id WHERE f.userId = @p0 AND f.type = @p1) ORDER BY sortOrder, id",
                userId, type);
        }

        /// <summary>
        /// Characters with a motion the user has in UserContent (content type, 0 = motion).
        /// </summary>
        public List<CharacterInfo> GetBuyCharacterList(string userId, int type)
        {
            // Same shape as the favourite query, joining UserContent on the motion id; u.type
            // filters the content row.
            return Query("SELECT * FROM Character WHERE id IN (SELECT m.characterId FROM Motion m JOIN UserContent u ON u.id = m.id WHERE u.userId = @p0 AND u.type = @p1) ORDER BY sortOrder, id",
                userId, type);
        }

        private List<CharacterInfo> Query(string sql, params object[] values)
        {
            List<CharacterInfo> list = new List<CharacterInfo>();
            foreach (AVA.CharacterRow row in db.ExecuteQuery<AVA.CharacterDataTable>(sql, values))
            {
                CharacterInfo info = new CharacterInfo();
                info.id = row.id;
                info.name = row.name;
                // sortOrder is narrowed from long to int; a NULL sortOrder reads as 0.
                info.sortOrder = (int)row.sortOrder;
                info.previewPath = row.previewPath;
                info.version = row.version;
                list.Add(info);
            }
            return list;
        }
    }
}
