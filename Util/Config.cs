using System;
using System.IO;

namespace Util
{
    /// <summary>
    /// The program's folders. Every folder path ends with the directory separator, so callers
    /// append file names by plain concatenation. Layout below the program folder:
    /// AVA/&lt;userId&gt;/Character/, AVA/&lt;userId&gt;/Adorn/, AVA/&lt;userId&gt;/Anime/, AVA/portrait/,
    /// AVA/temp/, Resource/ (shipped files, the message file among them).
    /// </summary>
    public class Config
    {
        private static Config config;

        public string ApplicationPath;
        public string TempPath;
        public string PortraitPath;
        public string MessagePath;

        private Config(string startupPath)
        {
            ApplicationPath = startupPath.TrimEnd('\\', '/') + Constants.SLASH;
            TempPath = Folder(ApplicationPath + "AVA" + Constants.SLASH + "temp");
            PortraitPath = Folder(ApplicationPath + "AVA" + Constants.SLASH + "portrait");
            MessagePath = ApplicationPath + "Resource" + Constants.SLASH + "Message.xml";
        }

        public static void CreateConfig(string startupPath)
        {
            config = new Config(startupPath);
        }

        /// <summary>
        /// Creates the configuration from the program folder when CreateConfig was not called.
        /// </summary>
        public static Config GetConfig()
        {
            if (config == null)
            {
                CreateConfig(System.Windows.Forms.Application.StartupPath);
            }
            return config;
        }

        public string GetCharacterPath(string userId)
        {
            return Folder(UserPath(userId) + "Character");
        }

        public string GetAdornPath(string userId)
        {
            return Folder(UserPath(userId) + "Adorn");
        }

        public string GetAnimePath(string userId)
        {
            return Folder(UserPath(userId) + "Anime");
        }

        private string UserPath(string userId)
        {
            return ApplicationPath + "AVA" + Constants.SLASH + userId + Constants.SLASH;
        }

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path + Constants.SLASH;
        }
    }
}
