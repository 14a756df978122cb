/*
 * Reads and writes named zip entries as byte arrays, XML documents and PNG images, and moves a
 * bean's public fields into XML attributes and back. Get returns null for a missing entry and Put
 * writes nothing for null bytes, so an optional part that is unset simply has no entry.
 * ToPng(null) gives null, and Get then ToBitmap gives a null Bitmap. WriteFields and ReadFields
 * use the same text forms, so whatever one writes the other parses back on any locale.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Xml;

namespace FileManager
{
    /// <summary>
    /// Parts of the zip files, and XML attributes named after a bean's public fields: strings,
    /// ints, floats and bools as invariant text, a PointF as "x,y"; other fields are left out.
    /// </summary>
    internal static class FileUtil
    {
        public static byte[] Get(ZipArchive zip, string name)
        {
            ZipArchiveEntry entry = zip.GetEntry(name);
            if (entry == null)
            {
                return null;
            }
            using (Stream stream = entry.Open())
            using (MemoryStream ms = new MemoryStream())
            {
                // CopyTo reads the entry's stream to its end, so the entry's size need not be
                // known beforehand.
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static void Put(ZipArchive zip, string name, byte[] bytes)
        {
            // A null part, such as ToPng of an unset image, creates no entry, so a later Get on
            // that name returns null.
            if (bytes == null)
            {
                return;
            }
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The root element of the XML part, or null when the part or its root is not there.</summary>
        public static XmlElement GetXml(ZipArchive zip, string name, string rootName)
        {
            byte[] bytes = Get(zip, name);
            if (bytes == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            // Load throws on malformed XML; the exception is not caught here and reaches the
            // caller.
            doc.Load(new MemoryStream(bytes));
            // A part whose root element has another name is treated the same as a missing part.
            return doc.DocumentElement.Name == rootName ? doc.DocumentElement : null;
        }

        public static void PutXml(ZipArchive zip, string name, XmlDocument doc)
        {
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                doc.Save(stream);
            }
        }

        public static Bitmap ToBitmap(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            // new Bitmap copies the pixels, so the returned bitmap does not depend on the image
            // and stream that are released here.
            using (Image image = Image.FromStream(new MemoryStream(bytes)))
            {
                return new Bitmap(image);
            }
        }

        public static byte[] ToPng(Image image)
        {
            if (image == null)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static XmlElement WriteFields(XmlDocument doc, string name, object bean)
        {
            XmlElement element = doc.CreateElement(name);
            foreach (FieldInfo field in bean.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(bean);
                if (value is float)
                {
                    // The "R" format round-trips, so float.Parse in ReadFields gives back the same
                    // float; for example 0.1f is written as "0.1".
                    element.SetAttribute(field.Name, ((float)value).ToString("R", CultureInfo.InvariantCulture));
                }
                else if (value is PointF)
                {
                    PointF point = (PointF)value;
                    element.SetAttribute(field.Name, point.X.ToString("R", CultureInfo.InvariantCulture) + ","
                            + point.Y.ToString("R", CultureInfo.InvariantCulture));
                }
                else if (value is string || value is int || value is bool)
                {
                    // A null string fails every type test above, so it writes no attribute, and
                    // ReadFields then leaves that field as it was. Bools are written as
                    // "True"/"False", which Convert.ChangeType parses back.
                    element.SetAttribute(field.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
                }
            }
            return element;
        }

        public static void ReadFields(XmlElement element, object bean)
        {
            foreach (FieldInfo field in bean.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // A field with no attribute keeps the value the bean already holds, so a file that
                // lacks an attribute reads with the bean's defaults.
                if (!element.HasAttribute(field.Name))
                {
                    continue;
                }
                string text = element.GetAttribute(field.Name);
                if (field.FieldType == typeof(PointF))
                {
                    // Text without a comma makes xy[1] throw, and a non-number makes float.Parse
                    // throw; neither exception is caught here.
                    string[] xy = text.Split(',');
                    field.SetValue(bean, new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture),
                            float.Parse(xy[1], CultureInfo.InvariantCulture)));
                }
                else if (field.FieldType == typeof(string) || field.FieldType == typeof(int)
                        || field.FieldType == typeof(float) || field.FieldType == typeof(bool))
                {
                    // For a string field the text is passed through unchanged. For int, float and
                    // bool it is parsed with the invariant culture and throws FormatException on
                    // text it cannot parse.
                    field.SetValue(bean, Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
