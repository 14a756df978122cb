/*
 * Looks up message texts by record ID from an XML file named in the configuration and shows them
 * in a MessageForm dialog. The file is read once into a static table on first use, then reused by
 * every call. IDs passed as format arguments are themselves resolved to message text before
 * formatting. ShowDialog uses the first letter of the ID to pick the icon and default button, and
 * always uses message M000 as the title.
 */
using System; 
using System.Windows.Forms; 
using System.Xml;
using System.Text.RegularExpressions;
using Data;
using Util;
 
namespace MessageService 
{ 
    public class MessageOutput
    {
        #region レコードID
        /// <summary>
        /// Each value equals its field name and is the Id looked up in the message table; the
        /// prefix letter selects the dialog kind in ShowDialog.
        /// </summary>
        public static string E001 = "E001";
        public static string E002 = "E002";
        public static string E003 = "E003";
        public static string E004 = "E004";
        public static string E005 = "E005";
        public static string E006 = "E006";
        public static string E007 = "E007";
        public static string E008 = "E008";

        public static string I001 = "I001";
        public static string I002 = "I002";

        public static string W001 = "W001";
        public static string W002 = "W002";
        public static string W003 = "W003";
        public static string W004 = "W004";
        public static string W005 = "W005";
        public static string W006 = "W006";
        public static string W007 = "W007";
        public static string W008 = "W008";
        public static string W009 = "W009";
        public static string W010 = "W010";
        public static string W011 = "W011";
        public static string W012 = "W012";
        public static string W013 = "W013";
        public static string W014 = "W014";
        public static string W015 = "W015";
        public static string W016 = "W016";

        public static string M000 = "M000";
        public static string M001 = "M001";
        public static string M002 = "M002";
        public static string M003 = "M003";
        public static string M004 = "M004";
        public static string M005 = "M005";
        public static string M006 = "M006";
        public static string M007 = "M007";
        public static string M008 = "M008";
        public static string M009 = "M009";
        public static string M010 = "M010";
        public static string M011 = "M011";
        public static string M012 = "M012";
        public static string M013 = "M013";
        public static string M014 = "M014";
        public static string M015 = "M015";
        public static string M016 = "M016";
        public static string M017 = "M017";
        public static string M018 = "M018";
        public static string M019 = "M019";
        public static string M020 = "M020";
        public static string M021 = "M021";
        public static string M022 = "M022";
        public static string M023 = "M023";
        public static string M024 = "M024";
        public static string M025 = "M025";
        public static string M026 = "M026";
        public static string M027 = "M027";
        public static string M028 = "M028";
        public static string M029 = "M029";
        public static string M030 = "M030";
        public static string M031 = "M031";
        public static string M032 = "M032";
        public static string M033 = "M033";
        public static string M034 = "M034";
        public static string M035 = "M035";
        public static string M036 = "M036";
        public static string M037 = "M037";
        public static string M038 = "M038";
        public static string M039 = "M039";
        public static string M040 = "M040";
        public static string M041 = "M041";
        public static string M042 = "M042";
        public static string M043 = "M043";
        public static string M044 = "M044";

        public static string Q001 = "Q001"; 
        public static string Q002 = "Q002"; 
        #endregion

        private static AVA.MessageDataTable MessageDataTable;
        /// <summary>
        /// Matches a whole string made of one of E, Q, I, W or M followed by exactly three digits,
        /// such as "W012".
        /// </summary>
        private static string CheckId = @"^[EQIWM][0-9]{3}$";
        //メッセージボックス出力
        public static System.Windows.Forms.DialogResult ShowDialog(Form onwer, string id, string[] param)
        {   
            // The message is resolved before the prefix is checked, so an ID with any other prefix
            // is still looked up.
            string message = GetMessageById(id, param);
            
            //エラー
            if (id.StartsWith("E"))
            {
                return MessageForm.Show(onwer, message, GetMessageById("M000", null), MessageBoxIcon.Hand);
            }

            //質問
            if (id.StartsWith("Q"))
            {
                // Questions make the second button the default, unlike the other kinds.
                return MessageForm.Show(onwer, message, GetMessageById("M000", null), MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);     
            }
            //通知
            if (id.StartsWith("I"))
            {                
                 return MessageForm.Show(onwer, message, GetMessageById("M000", null), MessageBoxIcon.Asterisk);
            }

            //警告
            if (id.StartsWith("W"))
            {
                return MessageForm.Show(onwer, message, GetMessageById("M000", null), MessageBoxIcon.Exclamation);
            }

            if (id.StartsWith("M"))
            {
                // M-prefixed IDs also get the question icon but use the default-button choice of
                // the shorter Show overload.
                return MessageForm.Show(onwer, message, GetMessageById("M000", null), MessageBoxIcon.Question);
            }

            // Reached only for an ID whose first letter is none of E, Q, I, W or M; no dialog is
            // shown.
            return DialogResult.None;
 
        }
        
        public static System.Windows.Forms.DialogResult ShowDialog(Form onwer, string id)
        {
            return ShowDialog(onwer, id, null);
        }

        public static string GetMessageById(string id)
        {
            // A null argument list returns the stored text as is, with any {0}-style placeholders
            // left unformatted.
            return GetMessageById(id, null);
        }

        //レコードIDからメッセージを取得
        public static string GetMessageById(string id, params string[] param)
        {
            if (MessageDataTable == null)
            {
                // Filled aside and kept only once complete, so a failed load is tried again.
                AVA.MessageDataTable table = new AVA.MessageDataTable();
                XmlDocument xmlDoc = new XmlDocument();
                // Expects a root Messages element whose Message children each hold Id and Value
                // child elements.
                xmlDoc.Load(Config.GetConfig().MessagePath);
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("Messages/Message");
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    table.AddMessageRow(xmlNode["Id"].InnerText,xmlNode["Value"].InnerText);
                }                
                MessageDataTable = table;
            }

            //メッセージ引数変換
            if (param != null)
            {
                for (int i = 0; i < param.Length; i++)
                {
                    // Entries are replaced in the caller's array, so after the call it holds the
                    // resolved texts; for example {"E003", "5"} becomes {text of E003, "5"}.
                    if (Regex.IsMatch(param[i], CheckId)) 
                    {
                        // Nested lookups pass null, so a referenced message is inserted raw,
                        // without formatting of its own.
                        param[i] = GetMessageById(param[i],null);
                    }
                }
            }

            //メッセージ取得
            AVA.MessageRow row = MessageDataTable.FindById(id);

            if (param == null)
            {
                return row.Value;
            }
            else
            {
                // The resolved arguments fill the placeholders in order: a stored "{0} of {1}"
                // with {"3", "10"} gives "3 of 10".
                return string.Format(row.Value, param); 
            }
            
        }
        
    } 
}
