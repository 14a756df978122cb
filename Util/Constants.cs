using System.Configuration;
using System.IO;

namespace Util
{
    public class Constants
    {
        /// <summary>AnimationEditForm modes: a new anime, an existing one, the save step.</summary>
        public const string NEW = "new";
        public const string EDIT = "edit";
        public const string SAVE = "save";

        /// <summary>Client kind sent to the server with version and content requests.</summary>
        public const string CLIENT_COMMON = "4";

        public static readonly string SLASH = Path.DirectorySeparatorChar.ToString();

        public const string WK_BIN_FILE = "anime.wk";
        public const string AVA_BIN_FILE = "anime.ava";
        public const string PREVIEW_IMAGE = "preview.png";
        /// <summary>Suffixes of a recording: the raw take and the sound kept with the anime.</summary>
        public const string WAV_FILE = ".wav";
        public const string SOUND_FILE = "_s.wav";

        /// <summary>The content server, from the setting ServerRoot (AVA.exe.config).</summary>
        public static readonly string ROOT = ConfigurationManager.AppSettings["ServerRoot"] ?? "http://127.0.0.1:8765/";

        public const string REGISTER_URL = "register";
        public const string HELP_URL = "help";
        public const string APP_DOWNLOAD_URL = "download";
        /// <summary>Callers append the user name, then further parameters.</summary>
        public const string BACK_MEMBERS_URL = "members?name=";
    }
}
