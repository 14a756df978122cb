using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Info;

namespace FileManager
{
    /// <summary>
    /// An AVA file (a work) is a zip:
    ///   ava.xml      &lt;ava name animeKey&gt;&lt;music .../&gt;&lt;sound .../&gt;&lt;/ava&gt; (attributes as in WkFile)
    ///   anime.bin    the finished anime, kept in AnimeInfo.buffer and written again unchanged on
    ///                re-save: a zip in the WK layout with every picture layer plus face.png, the
    ///                face as cut for the motion, so the work plays as saved without the face photo
    ///                or any other file
    ///   preview.png  the preview image
    ///   sound.wav    the recorded voice (when there is one), as in WkFile
    /// Music and sound outside anime.bin are the ones that count, so they can change on re-save.
    /// </summary>
    public class AvaFile
    {
        public bool MakeFile(AnimeInfo info, string path, Bitmap preview)
        {
            try
            {
                byte[] part = info.buffer ?? WkFile.Make(info, true);
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ava");
                doc.AppendChild(root);
                root.SetAttribute("name", info.name);
                root.SetAttribute("animeKey", info.animeKey);
                root.AppendChild(FileUtil.WriteFields(doc, "music", info.music));
                root.AppendChild(FileUtil.WriteFields(doc, "sound", info.sound));
                using (FileStream fs = new FileStream(path, FileMode.Create))
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    FileUtil.PutXml(zip, "ava.xml", doc);
                    FileUtil.Put(zip, "anime.bin", part);
                    FileUtil.Put(zip, "preview.png", FileUtil.ToPng(preview));
                    WkFile.PutSound(zip, info.sound);
                }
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
                using (ZipArchive zip = new ZipArchive(new MemoryStream(File.ReadAllBytes(info.path))))
                {
                    XmlElement root = FileUtil.GetXml(zip, "ava.xml", "ava");
                    byte[] part = FileUtil.Get(zip, "anime.bin");
                    if (root == null || part == null || !WkFile.Read(info, part))
                    {
                        return false;
                    }
                    info.buffer = part;
                    info.name = root.GetAttribute("name");
                    info.animeKey = root.GetAttribute("animeKey");
                    FileUtil.ReadFields(root["music"], info.music);
                    FileUtil.ReadFields(root["sound"], info.sound);
                    WkFile.ReadSound(zip, info.sound);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
