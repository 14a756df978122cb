using DataManager;
using DataManager.Bean;

namespace Services
{
    /// <summary>
    /// The adorn download and the rows the adorn panel reads.
    /// </summary>
    public class EditAdornFormService : DownLoadContentService
    {
        /// <summary>
        /// The item id of one of the users in idList (such as "Common','&lt;uid&gt;"); null when none.
        /// </summary>
        public UserContentInfo GetUserContent(string idList, string id)
        {
            return ServiceDb.Run(db => new UserContentTableAdapter(db).GetUserContent(idList, id));
        }

        /// <summary>
        /// Null when there is no such adorn group.
        /// </summary>
        public AdornGroupInfo GetAdornGroup(string id)
        {
            return ServiceDb.Run(db => new AdornGroupTableAdapter(db).GetAdornGroup(id));
        }

        /// <summary>
        /// Null when there is no such adorn.
        /// </summary>
        public AdornInfo GetAdorn(string id)
        {
            return ServiceDb.Run(db => new AdornTableAdapter(db).GetAdorn(id));
        }

        public bool InsertAdornGroupInfo(AdornGroupInfo info)
        {
            return ServiceDb.Run(db => new AdornGroupTableAdapter(db).InsertAdornGroup(info));
        }

        public bool InsertAdornInfo(AdornInfo info)
        {
            return ServiceDb.Run(db => new AdornTableAdapter(db).InsertAdorn(info));
        }
    }
}
