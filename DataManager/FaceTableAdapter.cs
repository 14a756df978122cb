using System.Data;
using Mono.Data.Sqlite;

namespace DataManager
{
    /// <summary>
    /// The face store (Face table): face image files by id (an int, handed on as a string).
    /// </summary>
    public class FaceTableAdapter
    {
        private DBCommon db;

        public FaceTableAdapter(DBCommon db)
        {
            this.db = db;
        }

        /// <summary>
        /// Stores the path; returns the new id, null on failure.
        /// </summary>
        public string InsertFace(string path)
        {
            try
            {
                db.ExecuteNonQuery("INSERT INTO Face (path) VALUES (@p0)", path);
                return db.ExecuteScalar("SELECT last_insert_rowid()").ToString();
            }
            catch (SqliteException)
            {
                return null;
            }
        }

        /// <summary>
        /// All faces in id order: columns "id" (long) and "path" (string).
        /// </summary>
        public DataTable GetFaceList()
        {
            return db.ExecuteQuery<DataTable>("SELECT id, path FROM Face ORDER BY id");
        }

        /// <summary>
        /// False when no row matched or on failure.
        /// </summary>
        public bool DeleteFace(string id)
        {
            try
            {
                return db.ExecuteNonQuery("DELETE FROM Face WHERE id = @p0", id) > 0;
            }
            catch (SqliteException)
            {
                return false;
            }
        }
    }
}
