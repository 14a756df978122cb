using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using Info;
using Util;

namespace FileManager
{
    /// <summary>
    /// A WK file (a draft) is a zip holding every layer of the anime:
    ///   anime.xml    &lt;anime name animeKey&gt; with one element per layer (motion, face, bgImage,
    ///                adorn, effect, music, sound, track, text: the AnimeInfo field names) whose
    ///                attributes are that layer's fields (see FileUtil); track's text is its points
    ///                "x,y x,y ...".
    ///   motion.gif, motion.xml   the motion file's two entries (see MotionFile)
    ///   bg.png       the background picture, adorn.png the adorn file, text.png the caption
    ///                balloon (each when set)
    ///   sound.wav    the recorded voice (when there is one); reading writes it to a file in the
    ///                temp folder and points sound.path at it
    /// The face photo stays at face.path. In an AVA's part (see AvaFile) face.png holds the face as
    /// cut for the motion and sound.wav is left out.
    /// </summary>
    public class WkFile
    {
        private static readonly string[] LAYERS = { "motion", "face", "bgImage", "adorn", "effect", "music", "sound", "track", "text" };

        public bool MakeFile(AnimeInfo info, string path)
        {
            try
            {
                File.WriteAllBytes(path, Make(info, false));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ReadFile(AnimeInfo info)
        {
            try
            {
                return Read(info, File.ReadAllBytes(info.path));
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static byte[] Make(AnimeInfo info, bool ava)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("anime");
            doc.AppendChild(root);
            root.SetAttribute("name", info.name);
            root.SetAttribute("animeKey", info.animeKey);
            foreach (string layer in LAYERS)
            {
                root.AppendChild(FileUtil.WriteFields(doc, layer, typeof(AnimeInfo).GetField(layer).GetValue(info)));
            }
            float[,] points = info.track.points;
            if (points != null)
            {
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    text.Append(points[i, 0].ToString("R", CultureInfo.InvariantCulture)).Append(',')
                        .Append(points[i, 1].ToString("R", CultureInfo.InvariantCulture)).Append(' ');
                }
                root["track"].InnerText = text.ToString();
            }
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                FileUtil.PutXml(zip, "anime.xml", doc);
                FileUtil.Put(zip, "motion.gif", info.motion.buffer);
                FileUtil.Put(zip, "motion.xml", info.motion.config);
                FileUtil.Put(zip, "bg.png", FileUtil.ToPng(info.bgImage.image));
                FileUtil.Put(zip, "adorn.png", info.adorn.buffer);
                FileUtil.Put(zip, "text.png", FileUtil.ToPng(info.text.image));
                if (ava)
                {
                    FileUtil.Put(zip, "face.png", FileUtil.ToPng(info.face.image));
                }
                else
                {
                    PutSound(zip, info.sound);
                }
            }
            return ms.ToArray();
        }

        internal static bool Read(AnimeInfo info, byte[] bytes)
        {
            using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes)))
            {
                XmlElement root = FileUtil.GetXml(zip, "anime.xml", "anime");
                if (root == null || !MotionFile.Read(info.motion, zip))
                {
                    return false;
                }
                info.name = root.GetAttribute("name");
                info.animeKey = root.GetAttribute("animeKey");
                foreach (string layer in LAYERS)
                {
                    FileUtil.ReadFields(root[layer], typeof(AnimeInfo).GetField(layer).GetValue(info));
                }
                string[] points = root["track"].InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (points.Length > 0)
                {
                    info.track.points = new float[points.Length, 2];
                    for (int i = 0; i < points.Length; i++)
                    {
                        string[] xy = points[i].Split(',');
                        info.track.points[i, 0] = float.Parse(xy[0], CultureInfo.InvariantCulture);
                        info.track.points[i, 1] = float.Parse(xy[1], CultureInfo.InvariantCulture);
                    }
                }
                info.bgImage.image = FileUtil.ToBitmap(FileUtil.Get(zip, "bg.png"));
                info.adorn.buffer = FileUtil.Get(zip, "adorn.png");
                info.adorn.image = FileUtil.ToBitmap(info.adorn.buffer);
                info.text.image = FileUtil.ToBitmap(FileUtil.Get(zip, "text.png"));
                info.face.image = FileUtil.ToBitmap(FileUtil.Get(zip, "face.png"));
                ReadSound(zip, info.sound);
            }
            return true;
        }

        internal static void PutSound(ZipArchive zip, SoundInfo sound)
        {
            if (SoundInfo.EXIST_YES.Equals(sound.exist) && File.Exists(sound.path))
            {
                FileUtil.Put(zip, "sound.wav", File.ReadAllBytes(sound.path));
            }
        }

        internal static void ReadSound(ZipArchive zip, SoundInfo sound)
        {
            byte[] wav = FileUtil.Get(zip, "sound.wav");
            if (wav != null)
            {
                sound.path = Config.GetConfig().TempPath + Guid.NewGuid().ToString("N") + Constants.SOUND_FILE;
                File.WriteAllBytes(sound.path, wav);
            }
        }
    }
}
