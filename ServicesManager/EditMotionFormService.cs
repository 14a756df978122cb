/*
 * Lists characters and motions for the motion tabs and inserts their rows, while the server
 * download calls come from DownLoadContentService. Each method makes one ServiceDb.Run call that
 * builds a character or motion table adapter on the handle it is given and returns that adapter's
 * result unchanged. No state is kept between calls. Each motion list is narrowed by a characterId.
 */
using System.Collections.Generic;
using DataManager;
using DataManager.Bean;

namespace Services
{
    /// <summary>
    /// The character and motion lists of the motion tabs (favourite, new, bought, all) and the
    /// motion download.
    /// </summary>
    public class EditMotionFormService : DownLoadContentService
    {
        /// <summary>
        /// Favourite tab: userId and type are passed to the adapter as given.
        /// </summary>
        public List<CharacterInfo> GetFavoriteCharacterList(string userId, int type)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetFavoriteCharacterList(userId, type));
        }

        public List<MotionInfo> GetFavoriteMotionList(string userId, string characterId)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).GetFavoriteMotionList(userId, characterId));
        }

        /// <summary>
        /// New tab: unlike the favourite and bought lists, it takes no user id, only the sinceTicks
        /// cutoff.
        /// </summary>
        public List<CharacterInfo> GetNewCharacterList(long sinceTicks)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetNewCharacterList(sinceTicks));
        }

        public List<MotionInfo> GetNewMotions(string characterId, long sinceTicks)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).GetNewMotionList(characterId, sinceTicks));
        }

        public List<CharacterInfo> GetBuyCharacterList(string userId, int type)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetBuyCharacterList(userId, type));
        }

        public List<MotionInfo> GetBuyMotionList(string userId, string characterId)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).GetBuyMotionList(userId, characterId));
        }

        /// <summary>
        /// All tab: the only pair that takes neither a user id nor a cutoff.
        /// </summary>
        public List<CharacterInfo> GetAllCharacterList()
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetCharacterList());
        }

        public List<MotionInfo> GetAllMotionList(string characterId)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).GetMotionList(characterId));
        }

        /// <summary>
        /// Null when there is no such character.
        /// </summary>
        public CharacterInfo GetCharacter(string id)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).GetCharacter(id));
        }

        /// <summary>
        /// Null when there is no such motion.
        /// </summary>
        public MotionInfo GetMotion(string id)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).GetMotion(id));
        }

        /// <summary>
        /// Unlike the base class's InsertDownLoadContentInfo, each insert here runs in its own
        /// ServiceDb.Run call, not in a connection and transaction the caller supplies.
        /// </summary>
        public bool InsertCharacterInfo(CharacterInfo info)
        {
            return ServiceDb.Run(db => new CharacterTableAdapter(db).InsertCharacter(info));
        }

        public bool InsertMotionInfo(MotionInfo info)
        {
            return ServiceDb.Run(db => new MotionTableAdapter(db).InsertMotion(info));
        }
    }
}
