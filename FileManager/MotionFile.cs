using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Info;

namespace FileManager
{
    /// <summary>
    /// A motion file is a zip with two entries: motion.gif, the motion's animated GIF, and
    /// motion.xml:
    /// &lt;motion previewFrameIndex="0"&gt;
    ///   &lt;faceRect&gt;l0,r0 l1,r1 ... (150 "left,right" pairs, one per row of the 150 x 150 face
    ///     grid; pixels with x &lt;= left or x &gt;= right are cut away; 0,0 = row empty)&lt;/faceRect&gt;
    ///   &lt;frame&gt;&lt;face index leftTopX leftTopY leftBottomX leftBottomY rightTopX rightTopY
    ///     rightBottomX rightBottomY /&gt;&lt;/frame&gt; (one frame per GIF frame, zero or more faces,
    ///     coordinates in GIF pixels)
    /// &lt;/motion&gt;
    /// ReadFile fills buffer with the GIF, config with the motion.xml bytes, header with the GIF's
    /// first 13 bytes (signature and logical screen descriptor), frames, faceRect and
    /// previewFrameIndex.
    /// </summary>
    public class MotionFile
    {
        public bool ReadFile(MotionInfo info)
        {
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(File.ReadAllBytes(info.path))))
                {
                    return Read(info, zip);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Reads motion.gif and motion.xml of the zip; WkFile keeps them in its own zip.</summary>
        internal static bool Read(MotionInfo info, ZipArchive zip)
        {
            byte[] gif = FileUtil.Get(zip, "motion.gif");
            XmlElement root = FileUtil.GetXml(zip, "motion.xml", "motion");
            if (gif == null || root == null || gif.Length < 13 || gif[0] != 'G' || gif[1] != 'I' || gif[2] != 'F')
            {
                return false;
            }
            string[] rows = root["faceRect"].InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length != MotionInfo.FACE_RECT_X)
            {
                return false;
            }
            int[,] faceRect = new int[MotionInfo.FACE_RECT_X, MotionInfo.FACE_RECT_Y];
            for (int y = 0; y < rows.Length; y++)
            {
                string[] edges = rows[y].Split(',');
                faceRect[y, 0] = int.Parse(edges[0], CultureInfo.InvariantCulture);
                faceRect[y, 1] = int.Parse(edges[1], CultureInfo.InvariantCulture);
            }
            ArrayList frames = new ArrayList();
            foreach (XmlElement frameNode in root.SelectNodes("frame"))
            {
                MotionInfo.Frame frame = info.newFrame();
                foreach (XmlElement faceNode in frameNode.SelectNodes("face"))
                {
                    MotionInfo.FaceRect face = info.newFace();
                    FileUtil.ReadFields(faceNode, face);
                    frame.faces.Add(face);
                }
                frames.Add(frame);
            }
            info.previewFrameIndex = int.Parse(root.GetAttribute("previewFrameIndex"), CultureInfo.InvariantCulture);
            info.header = new byte[13];
            Array.Copy(gif, info.header, 13);
            info.config = FileUtil.Get(zip, "motion.xml");
            info.buffer = gif;
            info.frames = frames;
            info.faceRect = faceRect;
            return true;
        }
    }
}
