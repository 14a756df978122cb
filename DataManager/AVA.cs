/*
 * Typed ADO.NET tables and rows. One is a message table keyed by Id. The rest are one table class
 * per database table, which DBCommon.ExecuteQuery<T> creates and fills from a SELECT. Each table
 * class names its columns in its constructor. Its NewRowFromBuilder override makes every row the
 * table creates, including rows added by the adapter's Fill, an instance of the matching row
 * class. That is what lets the table adapters cast each row to that class in their foreach loops.
 * The database row classes read columns by name through the AvaRow helpers, so a NULL from SQLite
 * reads as null or 0 instead of failing a cast.
 */
using System.Data;

namespace Data
{
    /// <summary>
    /// The typed set: the message table read from the message file, and the tables whose rows
    /// the uninstaller reads from the database.
    /// </summary>
    public partial class AVA : DataSet
    {
        public class MessageDataTable : TypedTableBase<MessageRow>
        {
            public MessageDataTable()
            {
                TableName = "Message";
                Columns.Add("Id", typeof(string));
                Columns.Add("Value", typeof(string));
                // The key gives Rows.Find its column and adds a unique constraint, so a second row
                // with the same Id makes Rows.Add in AddMessageRow throw rather than keep two
                // values.
                PrimaryKey = new DataColumn[] { Columns["Id"] };
            }

            public MessageRow AddMessageRow(string id, string value)
            {
                // NewRow goes through NewRowFromBuilder below, which is why this cast to
                // MessageRow holds.
                MessageRow row = (MessageRow)NewRow();
                row["Id"] = id;
                row["Value"] = value;
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Looks up by the primary key set in the constructor and returns null when no row has
            /// that Id.
            /// </summary>
            public MessageRow FindById(string id)
            {
                return (MessageRow)Rows.Find(id);
            }

            /// <summary>
            /// DataTable calls this for each new row, so every row of this table is a MessageRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MessageRow(builder);
            }

            /// <summary>
            /// Reports the same row type that NewRowFromBuilder creates.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(MessageRow);
            }
        }

        public class MessageRow : DataRow
        {
            internal MessageRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Unlike the AvaRow getters, these cast the stored value directly, so reading a column
            /// that holds DBNull throws InvalidCastException.
            /// </summary>
            public string Id { get { return (string)this["Id"]; } set { this["Id"] = value; } }

            public string Value { get { return (string)this["Value"]; } set { this["Value"] = value; } }
        }

        /// <summary>
        /// Base of the database tables below: the row count and the columns as declared.
        /// </summary>
        public abstract class AvaTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Adds the text columns as string and the number columns as long. Fill matches result
            /// columns to these by name, so the order inside each array does not have to follow the
            /// table's column order in the database. Example: LocalAnimeDataTable gets six string
            /// columns, then type as long.
            /// </summary>
            protected AvaTable(string tableName, string[] textColumns, string[] numberColumns)
            {
                TableName = tableName;
                foreach (string name in textColumns)
                {
                    Columns.Add(name, typeof(string));
                }
                foreach (string name in numberColumns)
                {
                    Columns.Add(name, typeof(long));
                }
            }

            /// <summary>
            /// Number of rows Fill loaded; 0 when the query matched nothing.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Uses the generic argument, so each derived table reports the same row class its
            /// NewRowFromBuilder creates.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        /// <summary>
        /// Base of the database rows below: a null column reads as null (text) or 0 (number).
        /// </summary>
        public abstract class AvaRow : DataRow
        {
            protected AvaRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A NULL column, which Fill stores as DBNull, comes back as null instead of failing
            /// the string cast.
            /// </summary>
            protected string GetText(string column)
            {
                return IsNull(column) ? null : (string)this[column];
            }

            /// <summary>
            /// A NULL number reads as 0, so callers cannot tell a NULL from a stored 0. For
            /// example, a Motion row with no sortOrder sorts first under ORDER BY in SQLite and
            /// then reads here as sortOrder 0.
            /// </summary>
            protected long GetNumber(string column)
            {
                return IsNull(column) ? 0 : (long)this[column];
            }
        }

        public class LocalAnimeDataTable : AvaTable<LocalAnimeRow>
        {
            /// <summary>
            /// Column names match the LocalAnime table that DBSchema creates, with type the only
            /// number column.
            /// </summary>
            public LocalAnimeDataTable() : base("LocalAnime", new string[] { "userId", "animeKey", "animeId", "name", "binPath", "previewPath" }, new string[] { "type" }) { }

            /// <summary>
            /// Makes each row filled into this table a LocalAnimeRow, so the adapters' casts
            /// succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LocalAnimeRow(builder);
            }
        }

        public class LocalAnimeRow : AvaRow
        {
            internal LocalAnimeRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getters go through GetText or GetNumber, so NULL columns read as null or 0; setters
            /// write straight to the named column.
            /// </summary>
            public string userId { get { return GetText("userId"); } set { this["userId"] = value; } }

            public string animeKey { get { return GetText("animeKey"); } set { this["animeKey"] = value; } }

            public string animeId { get { return GetText("animeId"); } set { this["animeId"] = value; } }

            public string name { get { return GetText("name"); } set { this["name"] = value; } }

            /// <summary>
            /// Held as long here; LocalAnimeInfo keeps the same value as int.
            /// </summary>
            public long type { get { return GetNumber("type"); } set { this["type"] = value; } }

            public string binPath { get { return GetText("binPath"); } set { this["binPath"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }
        }

        public class UserContentDataTable : AvaTable<UserContentRow>
        {
            /// <summary>
            /// Both type and remainTimes are numbers. The database keys UserContent on userId plus
            /// id, but this typed table sets no PrimaryKey of its own.
            /// </summary>
            public UserContentDataTable() : base("UserContent", new string[] { "userId", "groupId", "groupPreviewPath", "id", "binPath", "previewPath" }, new string[] { "type", "remainTimes" }) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserContentRow(builder);
            }
        }

        public class UserContentRow : AvaRow
        {
            internal UserContentRow(DataRowBuilder builder) : base(builder) { }

            public string userId { get { return GetText("userId"); } set { this["userId"] = value; } }

            /// <summary>
            /// Reads 0, the value UserContentInfo uses for a motion, when the column is NULL.
            /// </summary>
            public long type { get { return GetNumber("type"); } set { this["type"] = value; } }

            public string groupId { get { return GetText("groupId"); } set { this["groupId"] = value; } }

            public string groupPreviewPath { get { return GetText("groupPreviewPath"); } set { this["groupPreviewPath"] = value; } }

            public string id { get { return GetText("id"); } set { this["id"] = value; } }

            public string binPath { get { return GetText("binPath"); } set { this["binPath"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }

            /// <summary>
            /// A NULL remainTimes reads as 0.
            /// </summary>
            public long remainTimes { get { return GetNumber("remainTimes"); } set { this["remainTimes"] = value; } }
        }

        public class CharacterDataTable : AvaTable<CharacterRow>
        {
            /// <summary>
            /// Same column set as AdornGroupDataTable; version is text and sortOrder the only
            /// number.
            /// </summary>
            public CharacterDataTable() : base("Character", new string[] { "id", "name", "previewPath", "version" }, new string[] { "sortOrder" }) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CharacterRow(builder);
            }
        }

        public class CharacterRow : AvaRow
        {
            internal CharacterRow(DataRowBuilder builder) : base(builder) { }

            public string id { get { return GetText("id"); } set { this["id"] = value; } }

            public string name { get { return GetText("name"); } set { this["name"] = value; } }

            /// <summary>
            /// Held as long; the adapters narrow it to int when they build CharacterInfo.
            /// </summary>
            public long sortOrder { get { return GetNumber("sortOrder"); } set { this["sortOrder"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }

            public string version { get { return GetText("version"); } set { this["version"] = value; } }
        }

        public class MotionDataTable : AvaTable<MotionRow>
        {
            /// <summary>
            /// price, sortOrder and updateTime are numbers, while deadLine stays text.
            /// </summary>
            public MotionDataTable() : base("Motion", new string[] { "id", "characterId", "name", "previewPath", "deadLine" }, new string[] { "price", "sortOrder", "updateTime" }) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MotionRow(builder);
            }
        }

        public class MotionRow : AvaRow
        {
            internal MotionRow(DataRowBuilder builder) : base(builder) { }

            public string id { get { return GetText("id"); } set { this["id"] = value; } }

            /// <summary>
            /// Holds the id of the owning character; the character adapter's subqueries select
            /// characters through this column.
            /// </summary>
            public string characterId { get { return GetText("characterId"); } set { this["characterId"] = value; } }

            public string name { get { return GetText("name"); } set { this["name"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }

            public long price { get { return GetNumber("price"); } set { this["price"] = value; } }

            public string deadLine { get { return GetText("deadLine"); } set { this["deadLine"] = value; } }

            public long sortOrder { get { return GetNumber("sortOrder"); } set { this["sortOrder"] = value; } }

            /// <summary>
            /// Holds the tick count that the adapters' updateTime &gt;= queries compare against; a
            /// NULL reads as 0.
            /// </summary>
            public long updateTime { get { return GetNumber("updateTime"); } set { this["updateTime"] = value; } }
        }

        public class AdornGroupDataTable : AvaTable<AdornGroupRow>
        {
            /// <summary>
            /// Same column set as CharacterDataTable.
            /// </summary>
            public AdornGroupDataTable() : base("AdornGroup", new string[] { "id", "name", "previewPath", "version" }, new string[] { "sortOrder" }) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AdornGroupRow(builder);
            }
        }

        public class AdornGroupRow : AvaRow
        {
            internal AdornGroupRow(DataRowBuilder builder) : base(builder) { }

            public string id { get { return GetText("id"); } set { this["id"] = value; } }

            public string name { get { return GetText("name"); } set { this["name"] = value; } }

            /// <summary>
            /// Held as long; AdornGroupTableAdapter narrows it to int.
            /// </summary>
            public long sortOrder { get { return GetNumber("sortOrder"); } set { this["sortOrder"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }

            public string version { get { return GetText("version"); } set { this["version"] = value; } }
        }

        public class AdornDataTable : AvaTable<AdornRow>
        {
            /// <summary>
            /// Mirrors MotionDataTable, with adornGroupId in place of characterId.
            /// </summary>
            public AdornDataTable() : base("Adorn", new string[] { "id", "adornGroupId", "name", "previewPath", "deadLine" }, new string[] { "price", "sortOrder", "updateTime" }) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AdornRow(builder);
            }
        }

        public class AdornRow : AvaRow
        {
            internal AdornRow(DataRowBuilder builder) : base(builder) { }

            public string id { get { return GetText("id"); } set { this["id"] = value; } }

            /// <summary>
            /// Links the adorn to an AdornGroup id; DeleteAdornByGroup and GetAdornListByGroup
            /// filter on this column.
            /// </summary>
            public string adornGroupId { get { return GetText("adornGroupId"); } set { this["adornGroupId"] = value; } }

            public string name { get { return GetText("name"); } set { this["name"] = value; } }

            public string previewPath { get { return GetText("previewPath"); } set { this["previewPath"] = value; } }

            public long price { get { return GetNumber("price"); } set { this["price"] = value; } }

            public string deadLine { get { return GetText("deadLine"); } set { this["deadLine"] = value; } }

            public long sortOrder { get { return GetNumber("sortOrder"); } set { this["sortOrder"] = value; } }

            /// <summary>
            /// Tick count that IsNewAdorn compares with sinceTicks; a NULL reads as 0.
            /// </summary>
            public long updateTime { get { return GetNumber("updateTime"); } set { this["updateTime"] = value; } }
        }
    }
}
