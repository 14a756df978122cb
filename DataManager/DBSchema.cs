namespace DataManager
{
    /// <summary>
    /// The database's schema version (kept in SQLite's user_version; 0 = no database yet) and
    /// the patches that bring a database of an older version up to CURRENT_VERSION.
    /// </summary>
    public static class DBSchema
    {
        /// <summary>
        /// PATCHES[n - 1] turns a version n - 1 database into version n.
        /// </summary>
        private static readonly string[][] PATCHES = new string[][]
        {
            new string[]
            {
                "CREATE TABLE IF NOT EXISTS LocalAnime (userId TEXT, animeKey TEXT, animeId TEXT PRIMARY KEY, name TEXT, type INTEGER, binPath TEXT, previewPath TEXT)",
                "CREATE TABLE IF NOT EXISTS UserContent (userId TEXT, type INTEGER, groupId TEXT, groupPreviewPath TEXT, id TEXT, binPath TEXT, previewPath TEXT, remainTimes INTEGER, PRIMARY KEY (userId, id))",
                "CREATE TABLE IF NOT EXISTS Character (id TEXT PRIMARY KEY, name TEXT, sortOrder INTEGER, previewPath TEXT, version TEXT)",
                "CREATE TABLE IF NOT EXISTS Motion (id TEXT PRIMARY KEY, characterId TEXT, name TEXT, previewPath TEXT, price INTEGER, deadLine TEXT, sortOrder INTEGER, updateTime INTEGER)",
                "CREATE TABLE IF NOT EXISTS AdornGroup (id TEXT PRIMARY KEY, name TEXT, sortOrder INTEGER, previewPath TEXT, version TEXT)",
                "CREATE TABLE IF NOT EXISTS Adorn (id TEXT PRIMARY KEY, adornGroupId TEXT, name TEXT, previewPath TEXT, price INTEGER, deadLine TEXT, sortOrder INTEGER, updateTime INTEGER)",
                "CREATE TABLE IF NOT EXISTS UserFavorite (userId TEXT, id TEXT, type INTEGER, PRIMARY KEY (userId, id, type))",
                "CREATE TABLE IF NOT EXISTS LoginInfo (userId TEXT PRIMARY KEY, password TEXT, autoLogin INTEGER, loginTime TEXT)",
                "CREATE TABLE IF NOT EXISTS UserInfo (userId TEXT PRIMARY KEY, userName TEXT, nickName TEXT, portraitPath TEXT, portraitUrl TEXT, homePage TEXT, gender TEXT, gold INTEGER, memorySpace TEXT, mail TEXT)",
                "CREATE TABLE IF NOT EXISTS VersionInfo (userId TEXT, type INTEGER, version TEXT, PRIMARY KEY (userId, type))",
                "CREATE TABLE IF NOT EXISTS NumberManager (type INTEGER PRIMARY KEY, topNum INTEGER)",
                "CREATE TABLE IF NOT EXISTS Face (id INTEGER PRIMARY KEY AUTOINCREMENT, path TEXT)"
            }
        };

        public static readonly int CURRENT_VERSION = PATCHES.Length;

        public static int GetAppVersion()
        {
            DBCommon db = new DBCommon();
            db.Open();
            int version = System.Convert.ToInt32(db.ExecuteScalar("PRAGMA user_version"));
            db.Close();
            return version;
        }

        /// <summary>
        /// Applies the patches after version, each with its new version, in one transaction.
        /// </summary>
        public static void DoPatch(int version)
        {
            if (version >= CURRENT_VERSION)
            {
                return;
            }
            DBCommon db = new DBCommon();
            db.Open();
            try
            {
                db.BeginTransaction();
                for (int v = version; v < CURRENT_VERSION; v++)
                {
                    foreach (string sql in PATCHES[v])
                    {
                        db.ExecuteNonQuery(sql);
                    }
                }
                // PRAGMA takes no parameters; the value is this class's own int.
                db.ExecuteNonQuery("PRAGMA user_version = " + CURRENT_VERSION);
                db.Commit();
            }
            finally
            {
                // Rolls back when a patch failed.
                db.Close();
            }
        }
    }
}
