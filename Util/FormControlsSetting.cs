using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Util
{
    public class FormControlsSetting
    {
        /// <summary>
        /// Applies control texts from Resource/&lt;xmlName&gt; when the program ships one:
        /// &lt;Controls&gt;&lt;Control Name="btnOk"&gt;text&lt;/Control&gt;...&lt;/Controls&gt;; a Name equal to the
        /// form's own name sets the form's title.
        /// </summary>
        public static void SetFormControls(Form form, string xmlName)
        {
            string path = Config.GetConfig().ApplicationPath + "Resource" + Constants.SLASH + xmlName;
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement node in doc.SelectNodes("Controls/Control"))
            {
                string name = node.GetAttribute("Name");
                if (name == form.Name)
                {
                    form.Text = node.InnerText;
                    continue;
                }
                foreach (Control control in form.Controls.Find(name, true))
                {
                    control.Text = node.InnerText;
                }
            }
        }
    }
}
