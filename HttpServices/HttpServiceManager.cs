using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using Util;

namespace HttpServices
{
    /// <summary>
    /// Client of the content server at Constants.ROOT (setting ServerRoot), plain HTTP through WebClient.
    ///
    /// Wire format. A call is a POST of form fields (application/x-www-form-urlencoded) to
    /// ROOT + "api/" + name. The answer is one XML element &lt;result error="..."&gt;: error is empty on
    /// success, otherwise the message id to show (E004 wrong id or password, W005 download period over,
    /// E007 no such item, E003 no valid session). Records come as attributes named like the fields of
    /// the structs below, lists as child elements.
    ///   version       from, client                  -> version="newest, empty when none is newer than from",
    ///                                                  &lt;character id ver url/&gt;*, &lt;adorn id ver url/&gt;* (packs newer than from)
    ///   mycontent     skey, client                  -> &lt;character .../&gt;* (ApiCharacterInfo), &lt;adorn .../&gt;* (ApiAdornInfo)
    ///   target        skey, type, id, client        -> url price overdue      (type 0 = motion, 1 = adorn)
    ///   gold          skey, type, id, client        -> time ret gold          (ret 1 = not enough gold)
    ///   result        skey, type, id, result, client -> (nothing)             (result 1 = downloaded, 0 = failed)
    ///   login         userId, password, client      -> sessionKey, &lt;user .../&gt; (ApiUserInfo)
    ///   update        skey, nickName, gender, client -> (nothing)
    ///   logoff        skey, client                  -> (nothing)
    ///   clientversion client                        -> version url            (newest client and its installer)
    /// Files (pack zips, item files, preview images, portraits, the installer) are plain GETs of the URLs
    /// the answers carry. A failed connection, an HTTP error or an unreadable answer gives E003.
    /// </summary>
    public static class HttpServiceManager
    {
        private const string E003 = "E003";
        private const string E007 = "E007";

        public struct ApiVersionInfo
        {
            public string id;
            public string ver;
            public string url;
        }

        public struct ApiDownloadTargetInfo
        {
            public string url;
            public int price;
            public int overdue;
        }

        public struct ApiIsGoldEnoughInfo
        {
            public int time;
            public int ret;
            public int gold;
        }

        public struct ApiCharacterInfo
        {
            public string characterId;
            public string characterName;
            public int characterSortOrder;
            public string characterImage;
            public int characterInsertFlag;
            public string characterSavePath;
            public string motionId;
            public string motionName;
            public int motionSortOrder;
            public string motionImage;
            public int motionInsertFlag;
            public string motionSavePath;
            public int price;
            public string deadLine;
            public int remnant;
        }

        public struct ApiAdornInfo
        {
            public string adorngroupId;
            public string adorngroupName;
            public int adorngroupSortOrder;
            public string adornGroupImage;
            public int adornGroupInsertFlag;
            public string adornGroupSavePath;
            public string adornId;
            public string adornName;
            public int adornSortOrder;
            public string adornImage;
            public int adornInsertFlag;
            public string adornSavePath;
            public int price;
            public string deadLine;
            public int remnant;
        }

        public struct ApiUserInfo
        {
            public string userId;
            public string userName;
            public string nickName;
            public string portraitUrl;
            public string homePage;
            public string gender;
            public int gold;
            public string memorySpace;
            public string mail;
        }

        /// <summary>Packs newer than fromVersion; newVersion is "" when there are none.</summary>
        public static string GetDiffVersionList(string fromVersion, string client, ref string newVersion, ref ApiVersionInfo[] characters, ref ApiVersionInfo[] adorns)
        {
            XmlElement result;
            string error = Call("version", out result, "from", fromVersion, "client", client);
            if (error == "")
            {
                newVersion = result.GetAttribute("version");
                characters = ReadList<ApiVersionInfo>(result, "character");
                adorns = ReadList<ApiVersionInfo>(result, "adorn");
            }
            return error;
        }

        public static string GetMyContentList(string sessionKey, string client, ref ApiCharacterInfo[] characters, ref ApiAdornInfo[] adorns)
        {
            XmlElement result;
            string error = Call("mycontent", out result, "skey", sessionKey, "client", client);
            if (error == "")
            {
                characters = ReadList<ApiCharacterInfo>(result, "character");
                adorns = ReadList<ApiAdornInfo>(result, "adorn");
            }
            return error;
        }

        public static string GetDownloadTargetInfo(string sessionKey, string type, string id, string client, ref ApiDownloadTargetInfo info)
        {
            XmlElement result;
            string error = Call("target", out result, "skey", sessionKey, "type", type, "id", id, "client", client);
            if (error == "")
            {
                info = Read<ApiDownloadTargetInfo>(result);
            }
            return error;
        }

        public static string IsGoldEnough(string sessionKey, string type, string id, string client, ref ApiIsGoldEnoughInfo info)
        {
            XmlElement result;
            string error = Call("gold", out result, "skey", sessionKey, "type", type, "id", id, "client", client);
            if (error == "")
            {
                info = Read<ApiIsGoldEnoughInfo>(result);
            }
            return error;
        }

        public static string PostDownLoadResult(string sessionKey, string type, string id, string result, string client)
        {
            XmlElement answer;
            return Call("result", out answer, "skey", sessionKey, "type", type, "id", id, "result", result, "client", client);
        }

        public static string Login(string userId, string password, string client, ref string sessionKey, ref ApiUserInfo info)
        {
            XmlElement result;
            string error = Call("login", out result, "userId", userId, "password", password, "client", client);
            if (error == "")
            {
                sessionKey = result.GetAttribute("sessionKey");
                info = ReadList<ApiUserInfo>(result, "user")[0];
            }
            return error;
        }

        public static string UpdateUserInfo(string sessionKey, string nickName, string gender, string client)
        {
            XmlElement result;
            return Call("update", out result, "skey", sessionKey, "nickName", nickName, "gender", gender, "client", client);
        }

        public static string LogOff(string sessionKey, string client)
        {
            XmlElement result;
            return Call("logoff", out result, "skey", sessionKey, "client", client);
        }

        /// <summary>The newest client version and the URL of its installer.</summary>
        public static string GetClientVersion(string client, ref string version, ref string url)
        {
            XmlElement result;
            string error = Call("clientversion", out result, "client", client);
            if (error == "")
            {
                version = result.GetAttribute("version");
                url = result.GetAttribute("url");
            }
            return error;
        }

        /// <summary>Saves the file at url as file; "" on success.</summary>
        public static string DownLoad(string url, string file)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] data = client.DownloadData(url);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, data);
                }
            }
            catch (Exception)
            {
                return E003;
            }
            return "";
        }

        /// <summary>
        /// Unpacks the zip at url into folder. A zip with an entry that would land outside folder is
        /// refused as a whole (E007) before anything is written.
        /// </summary>
        public static string DownLoadZip(string url, string folder)
        {
            byte[] data;
            try
            {
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData(url);
                }
            }
            catch (Exception)
            {
                return E003;
            }
            string root = Path.GetFullPath(folder + Constants.SLASH);
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(data)))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (!Path.GetFullPath(Path.Combine(root, entry.FullName)).StartsWith(root))
                        {
                            return E007;
                        }
                    }
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string file = Path.GetFullPath(Path.Combine(root, entry.FullName));
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        if (entry.Name != "")
                        {
                            using (Stream input = entry.Open())
                            using (Stream output = File.Create(file))
                            {
                                input.CopyTo(output);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return E007;
            }
            return "";
        }

        /// <summary>Posts the name/value pairs to api/name; returns the answer's error id, E003 when there is none.</summary>
        private static string Call(string name, out XmlElement result, params string[] fields)
        {
            result = null;
            NameValueCollection values = new NameValueCollection();
            for (int i = 0; i < fields.Length; i += 2)
            {
                values.Add(fields[i], fields[i + 1] ?? "");
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Encoding.UTF8.GetString(client.UploadValues(Constants.ROOT + "api/" + name, values)));
                    result = doc.DocumentElement;
                }
            }
            catch (Exception)
            {
                return E003;
            }
            return result.GetAttribute("error");
        }

        /// <summary>Fills the fields of T from the element's attributes of the same names.</summary>
        private static T Read<T>(XmlElement element)
        {
            object item = default(T);
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                if (element.HasAttribute(field.Name))
                {
                    field.SetValue(item, Convert.ChangeType(element.GetAttribute(field.Name), field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            return (T)item;
        }

        private static T[] ReadList<T>(XmlElement result, string name)
        {
            XmlNodeList nodes = result.SelectNodes(name);
            T[] list = new T[nodes.Count];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = Read<T>((XmlElement)nodes[i]);
            }
            return list;
        }
    }
}
