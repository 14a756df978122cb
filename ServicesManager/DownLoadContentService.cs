using System.IO;
using DataManager;
using DataManager.Bean;
using HttpServices;

namespace Services
{
    /// <summary>
    /// The download of a content item (motion or adorn), shared by EditMotionFormService and
    /// EditAdornFormService. The server calls return "" or a message id.
    /// </summary>
    public class DownLoadContentService
    {
        public string GetDownloadTargetInfo(string sessionKey, string type, string id, string client, ref HttpServiceManager.ApiDownloadTargetInfo info)
        {
            return HttpServiceManager.GetDownloadTargetInfo(sessionKey, type, id, client, ref info);
        }

        public string IsGoldEnough(string sessionKey, string type, string id, string client, ref HttpServiceManager.ApiIsGoldEnoughInfo info)
        {
            return HttpServiceManager.IsGoldEnough(sessionKey, type, id, client, ref info);
        }

        public string PostDownLoadResult(string sessionKey, string type, string id, string result, string client)
        {
            return HttpServiceManager.PostDownLoadResult(sessionKey, type, id, result, client);
        }

        /// <summary>
        /// Saves the item file at url as savePath.
        /// </summary>
        public string DownLoad(string url, string savePath)
        {
            return HttpServiceManager.DownLoad(url, savePath);
        }

        /// <summary>
        /// Writes the item's row through the caller's connection and transaction.
        /// </summary>
        public bool InsertDownLoadContentInfo(UserContentInfo info, DBCommon db)
        {
            return new UserContentTableAdapter(db).InsertUserContent(info);
        }

        public bool InsertUserContentInfo(UserContentInfo info)
        {
            return ServiceDb.Run(db => new UserContentTableAdapter(db).InsertUserContent(info));
        }

        public void DeleteDownLoadFile(string path)
        {
            File.Delete(path);
        }
    }
}
