using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HttpServices;
using MessageService;
using Util;

namespace AutoUpdate
{
    /// <summary>
    /// Runs alone for "AVA.exe update". Asks the content server for the newest client version; when it
    /// is newer than this build (the version of the running AVA.exe) and the user agrees, downloads
    /// the installer to the temp folder and starts "msiexec /i" on it. It shows no window of its own
    /// and closes in Load, which ends Application.Run and the process.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.MainForm_Load);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            string version = "";
            string url = "";
            Version current = (Assembly.GetEntryAssembly() ?? typeof(MainForm).Assembly).GetName().Version;
            if (HttpServiceManager.GetClientVersion(Constants.CLIENT_COMMON, ref version, ref url) == ""
                && new Version(version) > current
                && MessageOutput.ShowDialog(this, MessageOutput.M044) == DialogResult.OK)
            {
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
                if (HttpServiceManager.DownLoad(url, file) == "")
                {
                    Process process = new Process();
                    process.StartInfo.FileName = "msiexec.exe";
                    process.StartInfo.Arguments = "/i \"" + file + "\"";
                    process.StartInfo.UseShellExecute = false;
                    process.Start();
                }
            }
            this.Close();
        }
    }
}
