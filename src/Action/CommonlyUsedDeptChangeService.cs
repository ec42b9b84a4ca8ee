/*
 * Returns the change id stored for one user and app in CommonlyUsedDeptChg as a string, or an
 * empty string when no row exists yet.
 */
using System.Collections.Generic;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class CommonlyUsedDeptChangeService
    {
        public string GetGroupChg(long userId, string appId)
        {
            List<Dictionary<string, object>> rows = CommonlyUsedDeptService.Query("SELECT ChgId FROM CommonlyUsedDeptChg WHERE UserId = @p0 AND AppId = @p1", userId, appId);
            return rows.Count == 0 ? string.Empty : rows[0]["ChgId"].ToString();
        }
    }
}
