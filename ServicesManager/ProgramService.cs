using DataManager;
using DataManager.Bean;

namespace Services
{
    /// <summary>
    /// Start-up work of Program: the database version and patch, the stored content version and
    /// the catalogue rows of the downloaded content packs.
    /// </summary>
    public class ProgramService
    {
        /// <summary>
        /// The database's version, 0 when there is no database yet.
        /// </summary>
        public int GetAppVersion()
        {
            return DBSchema.GetAppVersion();
        }

        public void DoPatch(int version)
        {
            DBSchema.DoPatch(version);
        }

        /// <summary>
        /// Null when no version is stored.
        /// </summary>
        public VersionInfo GetVersionInfo(string userId, int type)
        {
            return ServiceDb.Run(db => new VersionInfoTableAdapter(db).GetVersionInfo(userId, type));
        }

        public bool UpdateVersionInfo(VersionInfo info)
        {
            return ServiceDb.Run(db => new VersionInfoTableAdapter(db).UpdateVersionInfo(info));
        }

        /// <summary>
        /// The Insert*Info methods write through the caller's connection and transaction.
        /// </summary>
        public bool InsertCharacterInfo(CharacterInfo info, DBCommon db)
        {
            return new CharacterTableAdapter(db).InsertCharacter(info);
        }

        public bool InsertMotionInfo(MotionInfo info, DBCommon db)
        {
            return new MotionTableAdapter(db).InsertMotion(info);
        }

        public bool InsertAdornGroupInfo(AdornGroupInfo info, DBCommon db)
        {
            return new AdornGroupTableAdapter(db).InsertAdornGroup(info);
        }

        public bool InsertAdornInfo(AdornInfo info, DBCommon db)
        {
            return new AdornTableAdapter(db).InsertAdorn(info);
        }

        /// <summary>
        /// Null when there is no such character.
        /// </summary>
        public CharacterInfo GetCharacter(string id)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetCharacter(id));
        }

        /// <summary>
        /// Null when there is no such adorn group.
        /// </summary>
        public AdornGroupInfo GetAdornGroup(string id)
        {
            return ServiceDb.Run(db => new AdornGroupTableAdapter(db).GetAdornGroup(id));
        }

        /// <summary>
        /// Deletes a pack's rows: flg 0 the character and its motions, otherwise the adorn group
        /// and its adorns.
        /// </summary>
        public bool DeleteData(string id, int flg)
        {
            if (flg == 0)
            {
                return ServiceDb.Run(db => new MotionTableAdapter(db).DeleteMotionByCharacter(id) && new CharacterTableAdapter(db).DeleteCharacter(id));
            }
            return ServiceDb.Run(db => new AdornTableAdapter(db).DeleteAdornByGroup(id) && new AdornGroupTableAdapter(db).DeleteAdornGroup(id));
        }
    }
}
