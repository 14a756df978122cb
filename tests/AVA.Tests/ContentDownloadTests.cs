/*
 * Drives content download end to end. The first test runs the program's DownloadContent against
 * the local test server. It checks the stored version and, for each character and adorn pack, its
 * database row and its unpacked config.xml, then runs again from the stored version. The second
 * test serves a hand-made zip from a one-shot HttpListener and checks that
 * HttpServiceManager.DownLoadZip refuses an entry whose path climbs out of its target folder.
 */
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using DataManager.Bean;
using HttpServices;
using Services;
using Util;
using Xunit;

namespace AvaTests
{
    public class ContentDownloadTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so TestServer.Start runs before
        /// every test, not once.
        /// </summary>
        public ContentDownloadTests()
        {
            TestServer.Start();
        }

        [Fact]
        public void DownloadContentFillsEveryPackThenASecondRunDownloadsNothing()
        {
            // The first argument is the version to download from; the second run passes the stored
            // version here, so only content newer than it is fetched.
            new UI.Program().DownloadContent(new string[] { "0.01", Constants.CLIENT_COMMON });

            ProgramService service = new ProgramService();
            VersionInfo version = service.GetVersionInfo("Common", VersionInfo.VERSION_TYPE_CHARACTER_AND_ADORN);
            Assert.NotNull(version);
            foreach (string id in new[] { "c001", "c002" })
            {
                Assert.NotNull(service.GetCharacter(id));
                // The path is joined by plain concatenation, so GetCharacterPath must return a
                // folder path that ends with a separator.
                Assert.True(File.Exists(Config.GetConfig().GetCharacterPath("Common") + id + "/config.xml"));
            }
            foreach (string id in new[] { "a001", "a002" })
            {
                Assert.NotNull(service.GetAdornGroup(id));
                Assert.True(File.Exists(Config.GetConfig().GetAdornPath("Common") + id + "/config.xml"));
            }

            // From the stored version nothing is newer: a removed pack file stays removed.
            string preview = Config.GetConfig().GetCharacterPath("Common") + "c001/preview.png";
            File.Delete(preview);
            new UI.Program().DownloadContent(new string[] { version.version, Constants.CLIENT_COMMON });
            Assert.False(File.Exists(preview));
        }

        [Fact]
        public void PackWithAnEntryClimbingOutOfItsFolderIsRefused()
        {
            MemoryStream bytes = new MemoryStream();
            // The leaveOpen argument (true) keeps bytes usable after the archive is disposed. The
            // zip's central directory is written only on that dispose, so bytes holds a complete
            // zip only after this block.
            using (ZipArchive zip = new ZipArchive(bytes, ZipArchiveMode.Create, true))
            {
                zip.CreateEntry("config.xml");
                zip.CreateEntry("../escaped.txt");
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18766/");
            listener.Start();
            // The thread answers exactly one request and then ends, so the download must fetch the
            // pack in a single request.
            new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.OutputStream.Write(bytes.ToArray(), 0, (int)bytes.Length);
                context.Response.Close();
            }).Start();

            // A fresh parent folder means escaped.txt cannot be left over from an earlier run.
            string parent = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            string error = HttpServiceManager.DownLoadZip("http://127.0.0.1:18766/pack", Path.Combine(parent, "pack"));
            listener.Close();
            // A non-empty return is the refusal.
            Assert.NotEqual("", error);
            Assert.False(File.Exists(Path.Combine(parent, "escaped.txt")));
            // Even the harmless config.xml entry is not extracted, so the whole pack is refused
            // rather than just its bad entry.
            Assert.False(File.Exists(Path.Combine(parent, "pack", "config.xml")));
        }
    }
}
