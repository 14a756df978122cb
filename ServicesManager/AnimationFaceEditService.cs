using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DataManager;
using Info;
using Util;

namespace Services
{
    /// <summary>
    /// The face store: copies of the face images in Data/Face/ of the program folder, listed in
    /// the Face table by id (an int, as a string).
    /// </summary>
    public class AnimationFaceEditService
    {
        /// <summary>
        /// Stores a copy of the face image at path.
        /// </summary>
        public bool InsFaceInfo(string path)
        {
            string folder = Config.GetConfig().ApplicationPath + "Data" + Constants.SLASH + "Face" + Constants.SLASH;
            Directory.CreateDirectory(folder);
            string copy = folder + Guid.NewGuid().ToString() + Path.GetExtension(path);
            File.Copy(path, copy);
            return ServiceDb.Run(db => new FaceTableAdapter(db).InsertFace(copy)) != null;
        }

        /// <summary>
        /// The stored faces in the order they were added (id and path).
        /// </summary>
        public List<FaceInfo> GetListFaceInfo()
        {
            List<FaceInfo> list = new List<FaceInfo>();
            foreach (DataRow row in ServiceDb.Run(db => new FaceTableAdapter(db).GetFaceList()).Rows)
            {
                FaceInfo info = new FaceInfo();
                info.id = row["id"].ToString();
                info.path = row["path"].ToString();
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// Deletes the face's row; the caller deletes its file.
        /// </summary>
        public bool DelFaceInfo(FaceInfo info)
        {
            return ServiceDb.Run(db => new FaceTableAdapter(db).DeleteFace(info.id));
        }
    }
}
