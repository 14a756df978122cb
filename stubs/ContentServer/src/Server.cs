// STAND-IN: not the real AVA content / sign-in server. It answers the calls of
// HttpServices.HttpServiceManager (wire format described at its top) on http://127.0.0.1:<port>/ only,
// from the files in its data folder: content.xml (packs, newest client), users.xml, character/ and
// adorn/ (preview PNGs, motion GIFs, adorn PNGs), www/ (pages, portraits, installer). Pack zips and
// item files are built at run time. Nothing is charged and no accounts are created. The gold check
// answers "not enough gold" unless code in this same process called RaiseGold (a test hosting the
// server); no request, argument or setting raises gold.
// Start: mono ContentServer.exe <port> [dataFolder]   (dataFolder defaults to data/ beside the program)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace ContentServer
{
    public static class Server
    {
        private static readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        private static readonly Dictionary<string, int> gold = new Dictionary<string, int>();
        private static readonly object sync = new object();
        private static HttpListener listener;
        private static string data;
        private static XmlDocument content;
        private static XmlDocument users;

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            Console.WriteLine("Stand-in content server on http://127.0.0.1:" + args[0] + "/, data " + data);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves on http://127.0.0.1:port/ from dataFolder (default: data/ beside the program).</summary>
        public static void Start(int port, string dataFolder = null)
        {
            data = dataFolder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            content = new XmlDocument();
            content.Load(Path.Combine(data, "content.xml"));
            users = new XmlDocument();
            users.Load(Path.Combine(data, "users.xml"));
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Stop()
        {
            listener.Close();
        }

        /// <summary>Adds gold to a user for the gold check. Only code in this process can call it.</summary>
        public static void RaiseGold(string userId, int amount)
        {
            lock (sync)
            {
                gold[userId] = Gold(userId) + amount;
            }
        }

        private static void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                HttpListenerRequest request = context.Request;
                NameValueCollection values = new NameValueCollection(request.QueryString);
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    values.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                }
                string root = request.Url.GetLeftPart(UriPartial.Authority) + "/";
                string path = request.Url.AbsolutePath.TrimStart('/');
                string type = "text/xml; charset=utf-8";
                byte[] body;
                lock (sync)
                {
                    body = path.StartsWith("api/") ? Api(path.Substring(4), values, root) : Download(path, values, ref type);
                }
                if (body == null)
                {
                    response.StatusCode = 404;
                }
                else
                {
                    response.ContentType = type;
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                response.StatusCode = 500;
            }
            response.Close();
        }

        /// <summary>The XML answer of api/name; null for an unknown name.</summary>
        private static byte[] Api(string name, NameValueCollection values, string root)
        {
            XmlElement result = new XmlDocument().CreateElement("result");
            result.SetAttribute("error", "");
            string skey = values["skey"] ?? "";
            string userId;
            sessions.TryGetValue(skey, out userId);
            XmlElement user = Find("/users/user", "userId", userId);
            if (name == "version")
            {
                decimal from = decimal.Parse(values["from"], CultureInfo.InvariantCulture);
                string newest = "";
                foreach (XmlElement group in content.SelectNodes("/content/character | /content/adornGroup"))
                {
                    string ver = group.GetAttribute("version");
                    if (decimal.Parse(ver, CultureInfo.InvariantCulture) > from)
                    {
                        string type = group.Name == "character" ? "0" : "1";
                        XmlElement pack = Add(result, type == "0" ? "character" : "adorn");
                        pack.SetAttribute("id", group.GetAttribute("id"));
                        pack.SetAttribute("ver", ver);
                        pack.SetAttribute("url", root + "pack?type=" + type + "&id=" + group.GetAttribute("id"));
                        if (newest == "" || decimal.Parse(ver, CultureInfo.InvariantCulture) > decimal.Parse(newest, CultureInfo.InvariantCulture))
                        {
                            newest = ver;
                        }
                    }
                }
                result.SetAttribute("version", newest);
            }
            else if (name == "login")
            {
                XmlElement account = Find("/users/user", "userId", values["userId"]);
                if (account == null || account.GetAttribute("password") != values["password"])
                {
                    result.SetAttribute("error", "E004");
                }
                else
                {
                    string id = account.GetAttribute("userId");
                    string key = Guid.NewGuid().ToString("N");
                    sessions[key] = id;
                    result.SetAttribute("sessionKey", key);
                    XmlElement info = Add(result, "user");
                    Copy(info, account, "userId", "userName", "nickName", "gender", "memorySpace", "mail");
                    info.SetAttribute("gold", Gold(id).ToString());
                    info.SetAttribute("homePage", root + "members?name=" + Uri.EscapeDataString(account.GetAttribute("userName")));
                    string portrait = "portrait/thumb_0." + id + ".png";
                    info.SetAttribute("portraitUrl", File.Exists(Path.Combine(data, "www", portrait)) ? root + portrait : "");
                }
            }
            else if (name == "clientversion")
            {
                XmlElement client = (XmlElement)content.SelectSingleNode("/content/client");
                result.SetAttribute("version", client.GetAttribute("version"));
                result.SetAttribute("url", root + client.GetAttribute("installer"));
            }
            else if (user == null)
            {
                result.SetAttribute("error", "E003");
            }
            else if (name == "update")
            {
                user.SetAttribute("nickName", values["nickName"]);
                user.SetAttribute("gender", values["gender"]);
            }
            else if (name == "logoff")
            {
                sessions.Remove(skey);
            }
            else if (name == "result")
            {
                // Nothing is charged or recorded.
            }
            else if (name == "target" || name == "gold")
            {
                XmlElement item = Item(values["type"], values["id"]);
                if (item == null)
                {
                    result.SetAttribute("error", "E007");
                }
                else if (name == "target")
                {
                    result.SetAttribute("url", root + "item?type=" + values["type"] + "&id=" + item.GetAttribute("id") + "&skey=" + skey);
                    result.SetAttribute("price", item.GetAttribute("price"));
                    string deadLine = item.GetAttribute("deadLine");
                    bool overdue = deadLine != "" && DateTime.ParseExact(deadLine, "yyyy-MM-dd", CultureInfo.InvariantCulture) < DateTime.Today;
                    result.SetAttribute("overdue", overdue ? "1" : "0");
                }
                else
                {
                    result.SetAttribute("time", "0");
                    result.SetAttribute("gold", Gold(userId).ToString());
                    result.SetAttribute("ret", Gold(userId) >= Price(item) ? "0" : "1");
                }
            }
            else
            {
                return null;
            }
            return Encoding.UTF8.GetBytes(result.OuterXml);
        }

        /// <summary>
        /// pack (zip of config.xml and previews), preview (PNG), item (motion zip or adorn PNG, for a
        /// session whose gold covers the price), else a file below www/ (pages without ".html").
        /// </summary>
        private static byte[] Download(string path, NameValueCollection values, ref string type)
        {
            string kind = values["type"];
            if (path == "pack")
            {
                XmlElement group = Find(kind == "0" ? "/content/character" : "/content/adornGroup", "id", values["id"]);
                type = "application/zip";
                return group == null ? null : Pack(group);
            }
            if (path == "preview")
            {
                XmlElement group = Find(kind == "0" ? "/content/character" : "/content/adornGroup", "id", values["id"]);
                XmlElement item = Item(kind, values["id"]);
                type = "image/png";
                return group != null ? File.ReadAllBytes(Folder(group) + "preview.png") : item != null ? Preview(item) : null;
            }
            if (path == "item")
            {
                XmlElement item = Item(kind, values["id"]);
                string userId;
                if (item == null || !sessions.TryGetValue(values["skey"] ?? "", out userId) || Gold(userId) < Price(item))
                {
                    return null;
                }
                type = "application/octet-stream";
                return item.Name == "motion" ? Motion(item) : File.ReadAllBytes(ItemFile(item));
            }
            string www = Path.GetFullPath(Path.Combine(data, "www")) + Path.DirectorySeparatorChar;
            string file = Path.GetFullPath(Path.Combine(www, path));
            if (!File.Exists(file))
            {
                file += ".html";
            }
            if (!file.StartsWith(www) || !File.Exists(file))
            {
                return null;
            }
            type = file.EndsWith(".html") ? "text/html; charset=utf-8" : file.EndsWith(".png") ? "image/png" : "application/octet-stream";
            return File.ReadAllBytes(file);
        }

        /// <summary>Pack zip: config.xml in the form XMLParser.LoadGroupInfo reads, preview.png and one preview per item.</summary>
        private static byte[] Pack(XmlElement group)
        {
            Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
            entries["preview.png"] = File.ReadAllBytes(Folder(group) + "preview.png");
            XmlDocument doc = new XmlDocument();
            XmlElement config = doc.CreateElement("group");
            doc.AppendChild(config);
            Copy(config, group, "id", "name");
            config.SetAttribute("previewImgName", "preview.png");
            Copy(config, group, "sortOrder");
            XmlNodeList items = group.SelectNodes("*");
            config.SetAttribute("itemCount", items.Count.ToString());
            foreach (XmlElement item in items)
            {
                XmlElement entry = Add(config, "item");
                Copy(entry, item, "id", "name");
                entry.SetAttribute("previewImgName", item.GetAttribute("id") + ".png");
                Copy(entry, item, "sortOrder", "price", "deadLine");
                entries[item.GetAttribute("id") + ".png"] = Preview(item);
            }
            entries["config.xml"] = Encoding.UTF8.GetBytes(doc.OuterXml);
            return Zip(entries);
        }

        /// <summary>
        /// Motion file: motion.gif and motion.xml (an oval face outline over a 150x150 grid, one frame
        /// element per GIF frame with the face quad from the catalogue's face boxes, used cyclically).
        /// </summary>
        private static byte[] Motion(XmlElement item)
        {
            byte[] gif = File.ReadAllBytes(ItemFile(item));
            int frames;
            using (Image image = Image.FromStream(new MemoryStream(gif)))
            {
                frames = image.GetFrameCount(FrameDimension.Time);
            }
            XmlDocument doc = new XmlDocument();
            XmlElement motion = doc.CreateElement("motion");
            doc.AppendChild(motion);
            motion.SetAttribute("previewFrameIndex", "0");
            StringBuilder rows = new StringBuilder();
            for (int y = 0; y < 150; y++)
            {
                double d = (y + 0.5 - 75) / 75;
                int half = (int)(60 * Math.Sqrt(1 - d * d));
                rows.Append(y == 0 ? "" : " ").Append(half == 0 ? "0,0" : (75 - half) + "," + (75 + half));
            }
            Add(motion, "faceRect").InnerText = rows.ToString();
            string[] boxes = item.GetAttribute("face").Split(' ');
            string[] names = { "leftTopX", "leftTopY", "leftBottomX", "leftBottomY", "rightTopX", "rightTopY", "rightBottomX", "rightBottomY" };
            for (int i = 0; i < frames; i++)
            {
                string[] box = boxes[i % boxes.Length].Split(',');
                float x = float.Parse(box[0], CultureInfo.InvariantCulture);
                float y = float.Parse(box[1], CultureInfo.InvariantCulture);
                float w = float.Parse(box[2], CultureInfo.InvariantCulture);
                float h = float.Parse(box[3], CultureInfo.InvariantCulture);
                float[] corners = { x, y, x, y + h, x + w, y, x + w, y + h };
                XmlElement face = Add(Add(motion, "frame"), "face");
                face.SetAttribute("index", "0");
                for (int k = 0; k < names.Length; k++)
                {
                    face.SetAttribute(names[k], corners[k].ToString(CultureInfo.InvariantCulture));
                }
            }
            Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
            entries["motion.gif"] = gif;
            entries["motion.xml"] = Encoding.UTF8.GetBytes(doc.OuterXml);
            return Zip(entries);
        }

        /// <summary>A motion's preview is its GIF's first frame as PNG; an adorn's is its PNG.</summary>
        private static byte[] Preview(XmlElement item)
        {
            if (item.Name != "motion")
            {
                return File.ReadAllBytes(ItemFile(item));
            }
            // 32 bpp, as the client draws on its previews (an indexed image refuses a Graphics).
            using (Image gif = Image.FromFile(ItemFile(item)))
            using (Image image = new Bitmap(gif))
            using (MemoryStream png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static byte[] Zip(Dictionary<string, byte[]> entries)
        {
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
                {
                    foreach (KeyValuePair<string, byte[]> entry in entries)
                    {
                        using (Stream stream = archive.CreateEntry(entry.Key).Open())
                        {
                            stream.Write(entry.Value, 0, entry.Value.Length);
                        }
                    }
                }
                return zip.ToArray();
            }
        }

        private static XmlElement Item(string type, string id)
        {
            return Find(type == "0" ? "/content/character/motion" : "/content/adornGroup/adorn", "id", id);
        }

        private static XmlElement Find(string xpath, string attribute, string value)
        {
            foreach (XmlElement element in (xpath.StartsWith("/users") ? users : content).SelectNodes(xpath))
            {
                if (element.GetAttribute(attribute) == value)
                {
                    return element;
                }
            }
            return null;
        }

        private static string Folder(XmlElement group)
        {
            return Path.Combine(data, group.Name == "character" ? "character" : "adorn", group.GetAttribute("id")) + Path.DirectorySeparatorChar;
        }

        private static string ItemFile(XmlElement item)
        {
            return Folder((XmlElement)item.ParentNode) + item.GetAttribute("id") + (item.Name == "motion" ? ".gif" : ".png");
        }

        private static int Price(XmlElement item)
        {
            return int.Parse(item.GetAttribute("price"));
        }

        private static int Gold(string userId)
        {
            int value;
            gold.TryGetValue(userId ?? "", out value);
            return value;
        }

        private static XmlElement Add(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }

        private static void Copy(XmlElement to, XmlElement from, params string[] names)
        {
            foreach (string name in names)
            {
                to.SetAttribute(name, from.GetAttribute(name));
            }
        }
    }
}
