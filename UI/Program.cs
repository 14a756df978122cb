/*
 * Starts the client in one of three modes, chosen by the last command-line argument: normal,
 * update or uninstall. In normal mode it brings an already running copy to the front, or else
 * launches a hidden copy of itself with the update argument, creates the config and starts a
 * background thread that asks the server which character and adorn packages changed while the main
 * form runs. Each changed package is downloaded into a folder, its config.xml is parsed, old rows
 * are deleted and new rows are written in one transaction. The stored common version advances only
 * when every package succeeded. Other running copies are found through WMI by matching executable
 * path and verb.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using Services;
using DataManager.Bean;
using HttpServices;
using DataManager;
using UI;
using AutoUpdate;
using Util;

namespace UI
{
    public class Program
    {
        ProgramService programService = new ProgramService();
        /// <summary>
        /// Both arrays are passed by ref to GetDiffVersionList, so the entries DoDownload walks are
        /// whatever that call leaves in them, not these one-slot initial arrays.
        /// </summary>
        HttpServices.HttpServiceManager.ApiVersionInfo[] characterVersionList = new HttpServices.HttpServiceManager.ApiVersionInfo[1];
        HttpServices.HttpServiceManager.ApiVersionInfo[] adornVersionList = new HttpServices.HttpServiceManager.ApiVersionInfo[1];
        /// <summary>
        /// Stays empty unless GetDiffVersionList fills it, and DownloadContent downloads nothing
        /// while it is empty.
        /// </summary>
        string newVersion = "";

        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Compared only against the last command-line argument, and UPDATE is also the argument
        /// given to the child process Main starts.
        /// </summary>
        private const string UNINSTALL = "uninstall";
        private const string UPDATE = "update";

        private const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// Set by Load and interrupted by StopThread once the main form has closed.
        /// </summary>
        private Thread thread;

        enum Verb
        {
            Normal,
            Uninstall,
            Update
        }

        [STAThread]
        static void Main()
        {
            // Looks for another process of this same executable running with the same verb.
            var verb = GetVerb(Environment.GetCommandLineArgs());
            var instance = GetInstanceByVerb(verb);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The three checks are separate, but GetVerb returns exactly one verb, so only one
            // branch runs.
            if (verb == Verb.Normal)
            {
                // A second normal launch only activates the first one's window and exits.
                if (instance != null)
                {
                    HandleRunningInstance(instance);
                    return;
                }
                // update service starts
                var p = new System.Diagnostics.Process();
                p.StartInfo.FileName = Application.ExecutablePath;
                p.StartInfo.Arguments = UPDATE;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();

                // Must run before Load, because DoDownload reads folders through
                // Config.GetConfig().
                Config.CreateConfig(Application.StartupPath);
                Program program = new Program();
                program.Load();
                Application.Run(new AnimationMainForm());
                // After the UI closes, the background download is interrupted if it is still
                // alive.
                program.StopThread();
            }

            if (verb == Verb.Update)
            {
                Application.Run(new AutoUpdate.MainForm());
            }

            if (verb == Verb.Uninstall)
            {
                if (instance != null)
                {
                    HandleRunningInstance(instance);
                    return;
                }

                // The uninstaller form is shown only when no normal copy is running; otherwise
                // AppRuning is shown.
                var avaInstance = GetInstanceByVerb(Verb.Normal);
                if (avaInstance == null)
                {
                    Application.Run(new MyUninstall.MyUinstallRunForm());
                }
                else
                {
                    Application.Run(new MyUninstall.AppRuning());
                }
            }
        }

        /// <summary>
        /// Only the last argument counts: a plain launch has just the executable path, so it
        /// returns Normal, while "AVA.exe update" returns Update.
        /// </summary>
        private static Verb GetVerb(string[] args)
        {
            if (UNINSTALL.Equals(args[args.Length - 1]))
            {
                return Verb.Uninstall;
            }

            if (UPDATE.Equals(args[args.Length - 1]))
            {
                return Verb.Update;
            }

            return Verb.Normal;
        }

        private static Process GetInstanceByVerb(Verb verb)
        {
            SelectQuery selectQuery = new SelectQuery();
            // WMI query for every process with this image name, reading its id, path and full
            // command line.
            selectQuery.QueryString = "SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process WHERE Name = 'AVA.exe'";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(selectQuery);
            foreach (ManagementObject item in searcher.Get())
            {
                var currProcess = Process.GetCurrentProcess();
                // Skips the current process so that it never matches itself.
                var processId = Int32.Parse(item["ProcessId"].ToString());
                if (processId != currProcess.Id)
                {
                    // Quotes are trimmed and the match with this executable's path is
                    // case-sensitive, so copies installed in other folders are ignored.
                    string executablePath = item["ExecutablePath"].ToString().Trim('"');
                    if (executablePath.Equals(Application.ExecutablePath))
                    {
                        // The command line is split on single spaces and only its last token is
                        // passed to GetVerb, which is enough even for quoted paths with spaces.
                        string[] args = item["CommandLine"].ToString().Trim().Split(' ');
                        if (verb == GetVerb(args))
                        {
                            return Process.GetProcessById(processId);
                        }
                    }
                }
            }
            return null;
        }

        private void Load()
        {
            try
            {
                // The stored app version is passed to DoPatch first; when it is 0 the saved common
                // version is not read and "0.01" is sent instead.
                var version = programService.GetAppVersion();
                programService.DoPatch(version);

                string appVer = "0.01";
                if (version != 0)
                {
                    var vInfo = programService.GetVersionInfo("Common", VersionInfo.VERSION_TYPE_CHARACTER_AND_ADORN);
                    if (vInfo != null)
                    {
                        appVer = vInfo.version;
                    }
                }
                // Passed to the thread as an object, and DownloadContent casts it back: index 0 is
                // the version, index 1 is the client kind.
                string[] downloadArgs = new string[] { appVer, Constants.CLIENT_COMMON };

                thread = new Thread(new ParameterizedThreadStart(DownloadContent));
                thread.Start(downloadArgs);
            }
            catch (Exception ex)
            {
                // Any failure here is only shown to the user, and the download thread may then
                // never start.
                MessageBox.Show(ex.Message);
            }
        }

        private void StopThread()
        {
            if ((thread != null) && thread.IsAlive)
            {
                // Interrupt raises an exception in the thread only when it blocks in a wait, sleep
                // or join; otherwise the thread runs on.
                thread.Interrupt();
            }
        }

        public void DownloadContent(Object obj)
        {
            var downloadArgs = (string[])obj;
            string errorInfo = HttpServiceManager.GetDiffVersionList(downloadArgs[0], downloadArgs[1], ref newVersion, ref characterVersionList, ref adornVersionList);
            // An empty error string means the request succeeded, and an empty new version means
            // there is nothing to fetch.
            if ((errorInfo == "") && (newVersion != ""))
            {
                DoDownload();
            }
        }

        /// <summary>
        /// A failed package marks the whole run as failed, but the loops still try every remaining
        /// package.
        /// </summary>
        private void DoDownload()
        {
            bool result = true;
            for (int i = 0; i < characterVersionList.Length; i++)
            {
                // Type 0 means characters and 1 means adorn groups; the index lets the overload
                // read the package id from the same array.
                if (CheckVersion(characterVersionList[i].ver, characterVersionList[i].id, 0))
                {
                    if (!DoDownload(characterVersionList[i].url, characterVersionList[i].ver, 0, i)) { result = false; }
                }
            }
            for (int i = 0; i < adornVersionList.Length; i++)
            {
                if (CheckVersion(adornVersionList[i].ver, adornVersionList[i].id, 1))
                {
                    if (!DoDownload(adornVersionList[i].url, adornVersionList[i].ver, 1, i)) { result = false; }
                }
            }

            // Only when every package succeeded is the common version saved, so a partial failure
            // leaves the old version and the next start requests the same diff again.
            if (result)
            {
                var item = new VersionInfo();
                item.version = newVersion;
                item.userId = "Common";
                item.type = VersionInfo.VERSION_TYPE_CHARACTER_AND_ADORN;
                programService.UpdateVersionInfo(item);
            }
        }

        /// <summary>
        /// flg picks both the folder and the tables: 0 is a character with its motions, anything
        /// else is an adorn group with its adorns.
        /// </summary>
        private Boolean DoDownload(string url, string version, int flg, int index)
        {
            string path = "";
            string basePath = "";
            string userId = "Common";
            if (flg == 0)
            {
                basePath = Config.GetConfig().GetCharacterPath(userId);
                path = basePath + characterVersionList[index].id;
            }
            else
            {
                basePath = Config.GetConfig().GetAdornPath(userId);
                path = basePath + adornVersionList[index].id;
            }

            // Rejects ids that resolve outside the base folder; with base C:\d\chars\ and id ..\x,
            // the full path is C:\d\x and the package is refused.
            if (!IsInsideFolder(basePath, path))
            {
                return false;
            }

            string fileErr = HttpServiceManager.DownLoadZip(url, path);
            if (!string.IsNullOrEmpty(fileErr))
            {
                return false;
            }

            // The zip is expected to contain config.xml at the top of the extracted folder.
            var configPath = path + "\\config.xml";
            var info = FileManager.XMLParser.LoadGroupInfo(configPath, flg);
            // Existing rows for this group are removed before, and outside of, the transaction
            // opened below.
            DeleteData(info.id, flg);

            var db = new DBCommon();
            db.Open();
            // Any failed insert below rolls back, closes the connection and returns false, so a
            // group is written completely or not at all.
            db.BeginTransaction();
            if (flg == 0)
            {
                var character = new CharacterInfo();
                character.id = info.id;
                character.name = info.name;
                character.sortOrder = info.sortOrder;
                character.previewPath = path + Constants.SLASH + info.previewImgName;
                character.version = version;
                var ret = programService.InsertCharacterInfo(character, db);
                if (ret)
                {
                    foreach (var item in info.items)
                    {
                        var motion = new MotionInfo();
                        motion.characterId = info.id;
                        motion.deadLine = item.deadLine;
                        motion.id = item.id;
                        motion.name = item.name;
                        // Each item's preview path is built from the group folder plus the item's
                        // image name.
                        motion.previewPath = Config.GetConfig().GetCharacterPath(userId) + info.id + Constants.SLASH + item.previewImgName;
                        motion.price = item.price;
                        motion.sortOrder = item.sortOrder;
                        motion.updateTime = DateTime.Now.Ticks;

                        var retd = programService.InsertMotionInfo(motion, db);
                        if (!retd)
                        {
                            db.RollBack();
                            db.Close();
                            return false;
                        }
                    }
                }
                else
                {
                    db.RollBack();
                    db.Close();
                    return false;
                }
            }
            else
            {
                var adornGroup = new AdornGroupInfo();
                adornGroup.id = info.id;
                adornGroup.name = info.name;
                adornGroup.sortOrder = info.sortOrder;
                adornGroup.previewPath = path + Constants.SLASH + info.previewImgName;
                adornGroup.version = version;
                var ret = programService.InsertAdornGroupInfo(adornGroup, db);
                if (ret)
                {
                    foreach (var item in info.items)
                    {
                        var adorn = new AdornInfo();
                        adorn.adornGroupId = info.id;
                        adorn.deadLine = item.deadLine;
                        adorn.id = item.id;
                        adorn.name = item.name;
                        adorn.previewPath = Config.GetConfig().GetAdornPath(userId) + info.id + Constants.SLASH + item.previewImgName;
                        adorn.price = item.price;
                        adorn.sortOrder = item.sortOrder;
                        adorn.updateTime = DateTime.Now.Ticks;

                        var retd = programService.InsertAdornInfo(adorn, db);
                        if (!retd)
                        {
                            db.RollBack();
                            db.Close();
                            return false;
                        }
                    }
                }
                else
                {
                    db.RollBack();
                    db.Close();
                    return false;
                }
            }

            // The commit happens only after the group row and all of its items were inserted.
            db.Commit();
            db.Close();

            return true;
        }

        /// <summary>
        /// Returns true when no row is stored for the id or its version string differs by ordinal
        /// comparison, meaning the package must be downloaded.
        /// </summary>
        private Boolean CheckVersion(string version, string id, int type)
        {
            if (type == 0)
            {
                var chr = programService.GetCharacter(id);
                if ((chr == null) || !version.Equals(chr.version))
                {
                    return true;
                }
            }
            else
            {
                var adornGroup = programService.GetAdornGroup(id);
                if ((adornGroup == null) || !version.Equals(adornGroup.version))
                {
                    return true;
                }
            }
            return false;
        }

        private Boolean DeleteData(string id, int flg)
        {
            return programService.DeleteData(id, flg);
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                // An empty base falls back to the current directory.
                string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                // A trailing separator keeps C:\a from matching C:\ab.
                if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fullBase += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(path);
                // The path must be strictly longer than the base, so the base folder itself is
                // refused; the comparison ignores case.
                return fullPath.Length > fullBase.Length
                    && fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve are treated as outside.
                return false;
            }
        }

        public static void HandleRunningInstance(Process process)
        {
            // Restores the other process's main window to normal size and then tries to bring it
            // to the foreground.
            ShowWindowAsync(process.MainWindowHandle, SW_SHOWNORMAL);
            SetForegroundWindow(process.MainWindowHandle);
        }
    }
}
