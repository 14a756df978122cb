using System;
using System.Data;
using Mono.Data.Sqlite;
using Util;

namespace DataManager
{
    /// <summary>
    /// One connection to the SQLite file avaFactory.db in the program folder, with an optional
    /// transaction that every command of this instance joins. Values are bound as parameters
    /// named @p0, @p1, ... in the order they are passed.
    /// </summary>
    public class DBCommon
    {
        public const string DB_FILE = "avaFactory.db";

        private SqliteConnection connection;
        private SqliteTransaction transaction;

        public void Open()
        {
            connection = new SqliteConnection("Data Source=" + Config.GetConfig().ApplicationPath + DB_FILE + ";Version=3");
            connection.Open();
        }

        /// <summary>
        /// A transaction still open is rolled back.
        /// </summary>
        public void Close()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }

        public void Commit()
        {
            transaction.Commit();
            transaction = null;
        }

        public void RollBack()
        {
            transaction.Rollback();
            transaction = null;
        }

        /// <summary>
        /// Runs the query and returns a new T filled with its rows (columns matched by name).
        /// </summary>
        public object ExecuteQueryAll<T>(string sql) where T : DataTable, new()
        {
            return ExecuteQuery<T>(sql);
        }

        public T ExecuteQuery<T>(string sql, params object[] values) where T : DataTable, new()
        {
            T table = new T();
            using (SqliteCommand command = CreateCommand(sql, values))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Returns the number of rows changed.
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Splits an IN-list fragment such as "&lt;uid&gt;','Common" into its ids.
        /// </summary>
        public static string[] SplitIdList(string idList)
        {
            return idList.Split(new string[] { "','" }, StringSplitOptions.None);
        }

        /// <summary>
        /// "@p&lt;start&gt;,@p&lt;start+1&gt;,..." for count values.
        /// </summary>
        public static string Placeholders(int start, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = "@p" + (start + i);
            }
            return string.Join(",", names);
        }

        private SqliteCommand CreateCommand(string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
