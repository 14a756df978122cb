using System;
using DataManager;

namespace Services
{
    /// <summary>
    /// Runs one piece of database work on its own connection.
    /// </summary>
    internal static class ServiceDb
    {
        internal static T Run<T>(Func<DBCommon, T> work)
        {
            DBCommon db = new DBCommon();
            db.Open();
            try
            {
                return work(db);
            }
            finally
            {
                db.Close();
            }
        }
    }
}
