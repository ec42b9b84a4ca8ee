/*
 * Keeps, per user and app id, an ordered list of department ids with platform values in SQLite,
 * and a change counter in CommonlyUsedDeptChg that rises by one on each add and on each modify or
 * delete of an existing record. All calls go through Query, which opens a new connection, runs the
 * schema first so the tables exist, binds arguments as @p0, @p1 and so on, and returns rows as
 * column-name dictionaries.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Web.Script.Serialization;
using Mono.Data.Sqlite;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class CommonlyUsedDeptService
    {
        private const string Schema = "CREATE TABLE IF NOT EXISTS CommonlyUsedDept (RecId INTEGER PRIMARY KEY AUTOINCREMENT, UserId INTEGER, AppId TEXT, DepId INTEGER, SortNo INTEGER, PlatForm INTEGER);"
            + "CREATE TABLE IF NOT EXISTS CommonlyUsedDeptChg (UserId INTEGER, AppId TEXT, ChgId INTEGER, PRIMARY KEY (UserId, AppId));";

        // Raises the change id of the user and app that record @p0 belongs to.
        private const string RaiseGroupChg = "INSERT INTO CommonlyUsedDeptChg SELECT UserId, AppId, 1 FROM CommonlyUsedDept WHERE RecId = @p0 ON CONFLICT DO UPDATE SET ChgId = ChgId + 1;";

        public int AddDailyDep(long userId, string appId, long depId, ref long sortNo, long platForm)
        {
            if (sortNo == 0)
            {
                // A sortNo of zero means append: it becomes one more than the highest sort number
                // for this user and app, or 1 when there is none (existing 7 gives 8), and is
                // handed back through ref.
                sortNo = (long)Query("SELECT IFNULL(MAX(SortNo), 0) + 1 AS SortNo FROM CommonlyUsedDept WHERE UserId = @p0 AND AppId = @p1", userId, appId)[0]["SortNo"];
            }
            long recId = (long)Query("INSERT INTO CommonlyUsedDept (UserId, AppId, DepId, SortNo, PlatForm) VALUES (@p0, @p1, @p2, @p3, @p4); SELECT last_insert_rowid() AS RecId", userId, appId, depId, sortNo, platForm)[0]["RecId"];
            // The counter is raised after the insert, since RaiseGroupChg finds the user and app
            // through the new record.
            Query(RaiseGroupChg, recId);
            return (int)recId;
        }

        public int ModDailyDep(long recId, long sortNo)
        {
            // The counter is raised before the update; for a missing RecId nothing is raised and
            // changes() reports 0. The boxed SQLite integer is unboxed as long before narrowing to
            // int.
            return (int)(long)Query(RaiseGroupChg + "UPDATE CommonlyUsedDept SET SortNo = @p1 WHERE RecId = @p0; SELECT changes() AS Changes", recId, sortNo)[0]["Changes"];
        }

        public int DelDailyDep(long recId)
        {
            // Raising must come before the delete, because afterwards the record that names the
            // user and app is gone.
            return (int)(long)Query(RaiseGroupChg + "DELETE FROM CommonlyUsedDept WHERE RecId = @p0; SELECT changes() AS Changes", recId)[0]["Changes"];
        }

        public string GetDailyDepInfo(long userId, string appId)
        {
            List<Dictionary<string, object>> deps = Query("SELECT RecId, DepId, SortNo, PlatForm FROM CommonlyUsedDept WHERE UserId = @p0 AND AppId = @p1 ORDER BY SortNo", userId, appId);
            // No rows gives an empty string, not an empty JSON array.
            return deps.Count == 0 ? string.Empty : new JavaScriptSerializer().Serialize(deps);
        }

        // Runs sql after creating the tables when missing; returns the rows of its first result.
        internal static List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["CommonlyUsedDept"].ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(Schema + sql, conn))
            {
                conn.Open();
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
