/*
 * Looks up message texts by id from an XML file and shows them in Windows Forms message boxes. The
 * file is read into a static table on the first lookup and kept for the life of the process.
 * GetMessageById resolves parameters that are themselves message ids, then formats the stored text
 * with them. ShowDialog uses that text, takes its caption from message M000, and picks buttons and
 * icon from the id's first letter.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;
using Data.AVA;
using System.Text.RegularExpressions;

namespace MessageService
{
    public class MessageOutput
    {

        /// <summary>
        /// Each constant holds its own name; the first letter decides the dialog style in
        /// ShowDialog.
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

        //入力チェック
        private static string CheckId = "^[EQIWM][0-9]{3}$";

        /// <summary>
        /// Stays null until a load finishes, then is reused, so later edits to the message file are
        /// not seen.
        /// </summary>
        private static MessageDataTable MessageDataTable;

        public static string GetMessageById(string id, string[] param)
        {
            if (MessageDataTable == null)
            {
                // Filled aside and kept only once complete, so a failed load is tried again.
                MessageDataTable table = new MessageDataTable();

                XmlDocument xml = new XmlDocument();
                // With no resolver, external resources such as DTDs are not fetched during the
                // load.
                xml.XmlResolver = null;
                xml.Load(Util.Config.GetConfig().MessagePath);

                // Only Message elements under a root Messages element are read; each needs Id and
                // Value children, or the InnerText access throws.
                XmlNodeList nodeList = xml.SelectNodes("Messages/Message");

                foreach (XmlNode node in nodeList)
                {
                    table.AddMessageRow(
                        node["Id"].InnerText,
                        node["Value"].InnerText);
                }
                MessageDataTable = table;
            }

            if (param != null)
            {
                // A parameter that matches the id pattern, such as "W003", is replaced in the
                // caller's own array by that message's unformatted text; "w003" or "W03" stay as
                // given, and a null element makes Regex.IsMatch throw.
                for (int i = 0; i < param.Length; i++)
                {
                    if (Regex.IsMatch(param[i], CheckId))
                    {
                        param[i] = GetMessageById(param[i], null);
                    }
                }
            }

            MessageRow row = MessageDataTable.FindById(id);

            // Without parameters the text comes back unformatted, so literal braces in it are left
            // alone.
            if (param == null)
            {
                return row.Value;
            }

            // Placeholders are filled by position: with text "File {0} missing" and param
            // ["a.txt"] the result is "File a.txt missing"; an empty array still goes through
            // Format, and any placeholder without an argument throws FormatException.
            return string.Format(row.Value, param);
        }

        public static DialogResult ShowDialog(Form onwer, string id, string[] param)
        {
            // The lookup runs before the prefix checks, so an id missing from the table fails here
            // even if its letter is unknown.
            string message = GetMessageById(id, param);

            if (id.StartsWith("E"))
            {
                return MessageBox.Show(onwer, message, GetMessageById("M000", null), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (id.StartsWith("Q"))
            {
                // Button2 makes Cancel the default, so pressing Enter does not confirm.
                return MessageBox.Show(onwer, message, GetMessageById("M000", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }

            if (id.StartsWith("I"))
            {
                return MessageBox.Show(onwer, message, GetMessageById("M000", null), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (id.StartsWith("W"))
            {
                return MessageBox.Show(onwer, message, GetMessageById("M000", null), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (id.StartsWith("M"))
            {
                // Prefix M also offers OK and Cancel, but with no icon and OK as the default.
                return MessageBox.Show(onwer, message, GetMessageById("M000", null), MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            }

            // Reached only when the first letter is none of E, Q, I, W or M; no box is shown.
            return DialogResult.None;
        }
    }
}
