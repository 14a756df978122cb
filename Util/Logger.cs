using System;
using System.IO;

namespace Log
{
    public class Logger
    {
        /// <summary>Appends a dated line to Log/&lt;yyyyMMdd&gt;.log in the program folder.</summary>
        public static void Output(string message)
        {
            string folder = Util.Config.GetConfig().ApplicationPath + "Log";
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
