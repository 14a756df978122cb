using System;
using System.Diagnostics;
using System.IO;
using DataManager;
using Util;
using Xunit;

// The program keeps one configuration and one database file per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AvaTests
{
    /// <summary>Points the program at the test output folder, with its database patched.</summary>
    public static class TestProgram
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

        static TestProgram()
        {
            // WinForms starts before OpenCV, as in AVA.exe: OpenCV's GTK 3 loaded first makes
            // WinForms' GTK 2 abort the process.
            new System.Windows.Forms.Control().Dispose();
        }

        public static void Start()
        {
            Config.CreateConfig(Folder);
            DBSchema.DoPatch(DBSchema.GetAppVersion());
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// How many more handles on the database file this process holds after act than before:
        /// none or fewer when act closes what it opens.
        /// </summary>
        public static int DatabaseHandlesLeftOpenBy(Action act)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            int before = DatabaseHandles();
            act();
            return DatabaseHandles() - before;
        }

        private static int DatabaseHandles()
        {
            ProcessStartInfo find = new ProcessStartInfo("find", "/proc/" + Process.GetCurrentProcess().Id + "/fd -lname *" + DBCommon.DB_FILE);
            find.UseShellExecute = false;
            find.RedirectStandardOutput = true;
            using (Process process = Process.Start(find))
            {
                string[] handles = process.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                process.WaitForExit();
                return handles.Length;
            }
        }
    }
}

namespace AvaTests
{
    /// <summary>The stand-in content server, hosted in the test process on the port of App.config.</summary>
    public static class TestServer
    {
        private static bool started;

        public static void Start()
        {
            TestProgram.Start();
            if (!started)
            {
                ContentServer.Server.Start(18765);
                started = true;
            }
        }
    }
}
