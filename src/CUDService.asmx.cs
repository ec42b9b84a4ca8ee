/*
 * Exposes commonly-used department operations as an ASMX SOAP service. Each method wraps one call
 * to CommonlyUsedDeptService or CommonlyUsedDeptChangeService. Every method creates a new logger
 * and service instance per call, so no state is shared between requests. Exceptions from the
 * services are logged and swallowed, and callers learn the outcome only from the int result, where
 * 0 means failure or no data.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using VALRELIO.Org.CommonlyUsedDept.Action;
using VALRELIO.Runtime.Common.Logging;

namespace VALRELIO.Org.CommonlyUsedDept
{
    [WebService(Namespace = "http://www.vendor.example/valrelio/services/commonlyusedept/webservices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class CUDService : System.Web.Services.WebService
    {
        [WebMethod(Description = "添加一个常用部门")]
        public int AddCommonlyUsedDept(long userId, string appId, long depId, ref long sortNo, long paltForm, ref long NewRecID)
        {
            IGTPLog log = VALRELIOLogManager.GetLogger(typeof(CommonlyUsedDeptService));
            CommonlyUsedDeptService CUDService = new CommonlyUsedDeptService();
            int ret = 0;
            try
            {
                // ret becomes 1 only after AddDailyDep returns, so a thrown exception leaves ret
                // at 0 and NewRecID at the value the caller passed in. sortNo is handed to the
                // service by ref, so any value the service writes to it reaches the caller.
                NewRecID = CUDService.AddDailyDep(userId, appId, depId, ref sortNo, paltForm);
                ret = 1;
                // The trace log comes after the call inside the try, so only successful additions
                // are recorded.
                log.WriteTraceLog(LogLevel.Info, m => m("常用部门，添加常用部门 :userId={0},appId={1},depId={2}, paltForm = {3}", userId, appId, depId, paltForm));
            }
            catch (Exception ex)
            {
                log.WriteExceptionLog(ex, "常用部门，添加常用部门异常 exception");
            }
            return ret;
        }

        [WebMethod(Description = "修改一个常用部门")]
        public int ModifyCommonlyUsedDept(long recId, long sortNo)
        {
            IGTPLog log = VALRELIOLogManager.GetLogger(typeof(CommonlyUsedDeptService));
            CommonlyUsedDeptService CUDService = new CommonlyUsedDeptService();
            int ret = 0;
            try
            {
                // Unlike the add method, this returns the service's own int result as is; callers
                // also see 0 when ModDailyDep throws.
                ret = CUDService.ModDailyDep(recId, sortNo);
                log.WriteTraceLog(LogLevel.Info, m => m("常用部门，修改常用部门 :recId={0},sortNo={1}", recId, sortNo));
            }
            catch (Exception ex)
            {
                log.WriteExceptionLog(ex, "常用部门，修改常用部门异常 exception");
            }
            return ret;
        }

        [WebMethod(Description = "删除一条常用部门")]
        public int DeleteCommonlyUsedDept(long recId)
        {
            IGTPLog log = VALRELIOLogManager.GetLogger(typeof(CommonlyUsedDeptService));
            CommonlyUsedDeptService CUDService = new CommonlyUsedDeptService();
            int ret = 0;
            try
            {
                // Like the modify method, this passes DelDailyDep's result through, or returns 0
                // if it throws.
                ret = CUDService.DelDailyDep(recId);
                log.WriteTraceLog(LogLevel.Info, m => m("常用部门，删除常用部门 :recId={0}", recId));
            }
            catch (Exception ex)
            {
                log.WriteExceptionLog(ex, "常用部门，删除常用部门异常 exception");
            }
            return ret;
        }

        [WebMethod(Description = "获取常用部门信息")]
        public int GetCommonlyUsedDeptInfo(long userId, string appId, ref string Ret)
        {
            IGTPLog log = VALRELIOLogManager.GetLogger(typeof(CommonlyUsedDeptService));
            CommonlyUsedDeptService CUDService = new CommonlyUsedDeptService();
            int ret = 0;
            string retStr = string.Empty;
            try
            {
                retStr = CUDService.GetDailyDepInfo(userId, appId);
                log.WriteTraceLog(LogLevel.Info, m => m("常用部门，获取常用部门信息 :userId={0},appId={1}", userId, appId));
            }
            catch (Exception ex)
            {
                log.WriteExceptionLog(ex, m => m("常用部门，获取常用部门信息 exception"));
            }
            // Ret is written only when the result is non-empty. On an exception or an empty
            // string, the caller's incoming Ret is kept and 0 is returned; for example, a null or
            // "" from GetDailyDepInfo gives 0.
            if (!string.IsNullOrEmpty(retStr))
            {
                Ret = retStr;
                ret = 1;
            }
            return ret;
        }

        [WebMethod(Description = "获取某个用户常用部门变动ID")]
        public int GetCommonlyUsedDeptChange(long userId, string appId, ref string Ret)
        {
            // This method uses the change service and its logger type, not
            // CommonlyUsedDeptService.
            IGTPLog log = VALRELIOLogManager.GetLogger(typeof(CommonlyUsedDeptChangeService));
            CommonlyUsedDeptChangeService CUDService = new CommonlyUsedDeptChangeService();
            int ret = 0;
            string retStr = string.Empty;
            try
            {
                retStr = CUDService.GetGroupChg(userId, appId);
                log.WriteTraceLog(LogLevel.Info, m => m("常用部门，获取某个用户常用部门变动 :userId={0},appId={1}", userId, appId));
            }
            catch (Exception ex)
            {
                log.WriteExceptionLog(ex, m => m("常用部门，获取某个用户常用部门变动 exception"));
            }
            if (!string.IsNullOrEmpty(retStr))
            {
                Ret = retStr;
                ret = 1;
            }
            return ret;
        }
    }
}
