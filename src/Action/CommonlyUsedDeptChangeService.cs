using System.Collections.Generic;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class CommonlyUsedDeptChangeService
    {
        // Raises the change id of the user and app that record @p0 belongs to.
        internal const string RaiseGroupChg = "INSERT INTO CommonlyUsedDeptChg SELECT UserId, AppId, 1 FROM CommonlyUsedDept WHERE RecId = @p0 ON CONFLICT DO UPDATE SET ChgId = ChgId + 1;";

        public string GetGroupChg(long userId, string appId)
        {
            List<Dictionary<string, object>> rows = CommonlyUsedDeptService.Query("SELECT ChgId FROM CommonlyUsedDeptChg WHERE UserId = @p0 AND AppId = @p1", userId, appId);
            return rows.Count == 0 ? string.Empty : rows[0]["ChgId"].ToString();
        }
    }
}
