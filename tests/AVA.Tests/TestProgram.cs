using System;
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

        public static void Start()
        {
            Config.CreateConfig(Folder);
            DBSchema.DoPatch(DBSchema.GetAppVersion());
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
