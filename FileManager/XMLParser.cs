using System.IO;
using System.Xml;
using Info;

namespace FileManager
{
    /// <summary>
    /// Reads a content pack's config.xml (characters, flg 0, and adorn groups, flg 1, share it):
    /// &lt;group id name previewImgName sortOrder itemCount&gt;&lt;item id name previewImgName
    /// sortOrder price deadLine /&gt;...&lt;/group&gt;, attributes named as the GroupInfo and ItemInfo
    /// fields.
    /// </summary>
    public class XMLParser
    {
        public static GroupInfo LoadGroupInfo(string path, int flg)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = File.OpenRead(path))
            {
                doc.Load(fs);
            }
            GroupInfo info = new GroupInfo();
            FileUtil.ReadFields(doc.DocumentElement, info);
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("item"))
            {
                ItemInfo item = new ItemInfo();
                FileUtil.ReadFields(node, item);
                info.items.Add(item);
            }
            return info;
        }
    }
}
