/*
 * Builds real media on disk and reads it back through the program's own readers. The media are a
 * three-frame GIF from the octree encoder, a zip motion file holding that GIF plus an XML
 * description, and a full draft written by WkFile and read again. MakeGif feeds MakeMotionFile,
 * and both feed the draft test, so every expected number in the assertions follows from values
 * chosen in these builders. Each test works in a fresh folder under the temp path, made by
 * NewFolder.
 */
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using FileManager;
using GifManager;
using Info;
using Xunit;

namespace AvaTests
{
    public class FileManagerTests
    {
        /// <summary>
        /// Frame colours in order. The decode test compares frame i with COLORS[i], so changing
        /// this order changes what frame i must decode to.
        /// </summary>
        private static readonly Color[] COLORS = { Color.Red, Color.Lime, Color.Blue };

        public FileManagerTests()
        {
            TestProgram.Start();
        }

        /// <summary>A three-frame GIF of plain red, green and blue, 250 ms a frame.</summary>
        public static byte[] MakeGif(string folder)
        {
            string path = Path.Combine(folder, "colors.gif");
            AnimatedGifEncoder encoder = new OctreeAnimatedGifEncoder();
            encoder.Start(path);
            // Each frame gets 250 ms, which ReadAnimeInfo must return as the delays {250, 250,
            // 250}.
            encoder.SetDelay(250);
            encoder.SetRepeat(0);
            foreach (Color color in COLORS)
            {
                // Frames are 40 by 30 pixels. The decode test expects width 40 and samples the
                // centre pixel (20, 15).
                using (Bitmap frame = new Bitmap(40, 30))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(color);
                    }
                    // AddFrame runs inside the using block while the bitmap is still alive, and
                    // the file bytes are read only after Finish has been given the whole sequence.
                    encoder.AddFrame(frame);
                }
            }
            encoder.Finish();
            return File.ReadAllBytes(path);
        }

        /// <summary>A motion file: the GIF, a face grid whose row y spans y/2..y/2+50, one quad a frame.</summary>
        public static string MakeMotionFile(string folder)
        {
            StringBuilder xml = new StringBuilder("<motion previewFrameIndex=\"1\"><faceRect>");
            // faceRect gets 150 rows, and row y holds y/2 and y/2+50 with integer division. Row 20
            // is therefore 10,60 and row 149 is 74,124, which are the values the motion test
            // checks.
            for (int y = 0; y < 150; y++)
            {
                xml.Append(y / 2).Append(',').Append(y / 2 + 50).Append(' ');
            }
            xml.Append("</faceRect>");
            for (int i = 0; i < 3; i++)
            {
                // Frame i places face 0 with its left edge at x=i, its right edge at x=i+10, its
                // top at y=2 and its bottom at y=12. Frame 2 therefore has rightTopX 12 and
                // leftBottomY 12.
                xml.AppendFormat("<frame><face index=\"0\" leftTopX=\"{0}\" leftTopY=\"2\" leftBottomX=\"{0}\" leftBottomY=\"12\" rightTopX=\"{1}\" rightTopY=\"2\" rightBottomX=\"{1}\" rightBottomY=\"12\" /></frame>", i, i + 10);
            }
            xml.Append("</motion>");
            string path = Path.Combine(folder, "m" + TestProgram.NewId());
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (Stream s = zip.CreateEntry("motion.gif").Open())
                {
                    // MakeGif also leaves colors.gif in the same folder. Only its bytes go into
                    // the motion.gif entry.
                    byte[] gif = MakeGif(folder);
                    s.Write(gif, 0, gif.Length);
                }
                // Each entry's stream is disposed before the next CreateEntry, because a
                // ZipArchive in Create mode lets only one entry be open for writing at a time.
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("motion.xml").Open()))
                {
                    w.Write(xml.ToString());
                }
            }
            return path;
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void OctreeGifDecodesToItsFramesDelaysAndColours()
        {
            AnimeInfo info = new AnimeInfo();
            // ReadAnimeInfo fills info from the raw GIF bytes: the frame count, the width, the
            // per-frame delays and the frames as bitmaps.
            GifDeviceManager.ReadAnimeInfo(info, MakeGif(NewFolder()));
            Assert.Equal(3, info.frameCount);
            Assert.Equal(40, info.width);
            Assert.Equal(new[] { 250, 250, 250 }, info.delays);
            for (int i = 0; i < 3; i++)
            {
                // The centre pixel of frame i must come back as exactly COLORS[i]. ToArgb is
                // compared because Color equality also compares names, and a named Color.Red never
                // equals an unnamed red pixel.
                Color pixel = info.frames[i].GetPixel(20, 15);
                Assert.Equal(COLORS[i].ToArgb(), pixel.ToArgb());
            }
        }

        [Fact]
        public void MotionFileGivesTheFaceGridAndQuadsItWasBuiltWith()
        {
            MotionInfo motion = new MotionInfo();
            motion.path = MakeMotionFile(NewFolder());
            // ReadFile loads from motion.path and returns true on success. The expected
            // previewFrameIndex of 1 comes from the XML root attribute.
            Assert.True(new MotionFile().ReadFile(motion));
            Assert.Equal(1, motion.previewFrameIndex);
            Assert.Equal(3, motion.frames.Count);
            Assert.Equal(10, motion.faceRect[20, 0]);
            Assert.Equal(60, motion.faceRect[20, 1]);
            Assert.Equal(124, motion.faceRect[149, 1]);
            // frames and faces hand back plain objects here, so both levels need casts.
            MotionInfo.FaceRect face = (MotionInfo.FaceRect)((MotionInfo.Frame)motion.frames[2]).faces[0];
            Assert.Equal(12f, face.rightTopX);
            Assert.Equal(12f, face.leftBottomY);
        }

        [Fact]
        public void DraftWrittenAndReadBackRestoresEveryLayer()
        {
            string folder = NewFolder();
            AnimeInfo info = new AnimeInfo();
            info.name = "draft";
            // The motion is read before saving, so its three frames are present in the draft that
            // MakeFile writes.
            info.motion.path = MakeMotionFile(folder);
            Assert.True(new MotionFile().ReadFile(info.motion));
            info.motion.scale = 0.5f;
            info.face.id = "3";
            info.face.path = "/faces/3.png";
            info.face.angle = -20;
            info.face.scale = 1.5f;
            info.bgImage.exist = BgImageInfo.EXIST_YES;
            // The background and text images have different heights, 6 and 102, so the read-back
            // heights show that each bitmap went to its own layer.
            info.bgImage.image = new Bitmap(8, 6);
            info.adorn.id = "d001";
            info.adorn.buffer = File.ReadAllBytes(TestProgram.Folder + "Resource/text/T001.png");
            info.adorn.translateX = 33;
            info.effect.value = 2;
            info.music.value = 4;
            info.music.volume = 70;
            info.sound.exist = SoundInfo.EXIST_YES;
            info.sound.path = Path.Combine(folder, "voice.wav");
            // The read-back sound path must lead to a file holding these same bytes.
            File.WriteAllBytes(info.sound.path, new byte[] { 82, 73, 70, 70, 1, 2, 3 });
            info.track.points = new float[,] { { 1, 2 }, { 3, 4 } };
            info.track.count = 2;
            info.text.id = "2";
            info.text.text = "hello";
            info.text.angle = 90;
            info.text.image = new Bitmap(95, 102);
            string path = Path.Combine(folder, "anime.wk");
            // MakeFile writes every layer into the one .wk file at path and returns true on
            // success.
            Assert.True(new WkFile().MakeFile(info, path));

            AnimeInfo back = new AnimeInfo();
            // A fresh AnimeInfo with only path set is filled entirely by ReadFile.
            back.path = path;
            Assert.True(new WkFile().ReadFile(back));
            Assert.Equal("draft", back.name);
            Assert.Equal(0.5f, back.motion.scale);
            Assert.Equal(3, back.motion.frames.Count);
            Assert.Equal("/faces/3.png", back.face.path);
            Assert.Equal(-20, back.face.angle);
            Assert.Equal(1.5f, back.face.scale);
            Assert.Equal(6, back.bgImage.image.Height);
            Assert.Equal(info.adorn.buffer, back.adorn.buffer);
            Assert.Equal(33f, back.adorn.translateX);
            Assert.Equal(2, back.effect.value);
            Assert.Equal(70, back.music.volume);
            Assert.Equal(File.ReadAllBytes(info.sound.path), File.ReadAllBytes(back.sound.path));
            Assert.Equal(4f, back.track.points[1, 1]);
            Assert.Equal("hello", back.text.text);
            Assert.Equal(90, back.text.angle);
            Assert.Equal(102, back.text.image.Height);

            // A truncated draft is refused.
            byte[] bytes = File.ReadAllBytes(path);
            using (FileStream s = File.Create(path))
            {
                // Only the first half of the bytes is written back over the same path, and
                // ReadFile must then return false instead of throwing.
                s.Write(bytes, 0, bytes.Length / 2);
            }
            Assert.False(new WkFile().ReadFile(back));
        }
    }
}
