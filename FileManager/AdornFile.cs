using System;
using System.IO;
using Info;

namespace FileManager
{
    /// <summary>
    /// An adorn file is the ornament's PNG itself: buffer gets the file's bytes, image the picture.
    /// </summary>
    public class AdornFile
    {
        public bool ReadFile(AdornInfo info)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(info.path);
                info.image = FileUtil.ToBitmap(bytes);
                info.buffer = bytes;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
