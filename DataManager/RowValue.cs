using System.Data;

namespace DataManager
{
    /// <summary>
    /// Reads a column of an untyped row: null reads as null (text) or 0 (number).
    /// </summary>
    internal static class RowValue
    {
        public static string Text(DataRow row, string column)
        {
            return row.IsNull(column) ? null : row[column].ToString();
        }

        public static long Number(DataRow row, string column)
        {
            return row.IsNull(column) ? 0 : System.Convert.ToInt64(row[column]);
        }
    }
}
