/*
 * Adds, removes and looks up user favourites in the UserFavorite table through the shared
 * DBCommon. Insert always stores TYPE_MOTION, while the lookup takes the type from the caller.
 */
using DataManager.Bean;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// Favourites of users (UserFavorite table); type 0 = motion.
    /// </summary>
    public class UserFavoriteTableAdapter
    {
        public const int TYPE_MOTION = 0;

        private DBCommon db;

        public UserFavoriteTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        public bool InsertUserFavoriteInfo(string userId, string id)
        {
            try
            {
                // OR IGNORE turns a repeated favourite into a no-op, which still returns true.
                db.ExecuteNonQuery("INSERT OR IGNORE INTO UserFavorite (userId, id, type) VALUES (@p0, @p1, @p2)", userId, id, TYPE_MOTION);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        public bool DeleteUserFavorite(string userId, string id)
        {
            try
            {
                // No type is in the filter, so the user's favourite with this id is removed
                // whatever its type. The method returns true even when nothing matched.
                db.ExecuteNonQuery("DELETE FROM UserFavorite WHERE userId = @p0 AND id = @p1", userId, id);
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when the user has no such favourite.
        /// </summary>
        public UserFavoriteInfo GetUserFavorite(string userId, string id, int type)
        {
            // Only existence is checked; the returned info is built from the arguments, not read
            // back from the row.
            if (System.Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM UserFavorite WHERE userId = @p0 AND id = @p1 AND type = @p2", userId, id, type)) == 0)
            {
                return null;
            }
            UserFavoriteInfo info = new UserFavoriteInfo();
            info.userId = userId;
            info.id = id;
            info.type = type;
            return info;
        }
    }
}
