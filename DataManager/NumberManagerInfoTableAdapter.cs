using System;

namespace DataManager
{
    /// <summary>
    /// Hands out numbers per type (NumberManager table): 1, 2, 3, ...
    /// </summary>
    public class NumberManagerInfoTableAdapter
    {
        public const int TYPE_ANIME = 1;

        private DBCommon db;

        public NumberManagerInfoTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// Returns a new number of the type on each call.
        /// </summary>
        public int getManagedTopNum(int type)
        {
            db.ExecuteNonQuery("INSERT OR IGNORE INTO NumberManager (type, topNum) VALUES (@p0, 0)", type);
            db.ExecuteNonQuery("UPDATE NumberManager SET topNum = topNum + 1 WHERE type = @p0", type);
            return Convert.ToInt32(db.ExecuteScalar("SELECT topNum FROM NumberManager WHERE type = @p0", type));
        }
    }
}
