/*
 * On page load, calls the department services in a fixed order: adds a department with sort number
 * 1, sets it to 2, reads the user's info, sets it to 3, then queries the user's changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Org.CommonlyUsedDept.Action;

namespace VALRELIO.Org.CommonlyUsedDept
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CommonlyUsedDeptService CUDService = new CommonlyUsedDeptService();
            long sortNo = 1;
            // The value returned by AddDailyDep becomes the record id for both ModDailyDep calls,
            // so they act on the row just added.
            int ret = CUDService.AddDailyDep(8080, "Web8080", 8000, ref sortNo, 1000);
            CUDService.ModDailyDep(ret, 2);
            string retStr = CUDService.GetDailyDepInfo(8080, "Web8080");
            CUDService.ModDailyDep(ret, 3);
            CommonlyUsedDeptChangeService CUDService2 = new CommonlyUsedDeptChangeService();
            retStr = CUDService2.GetGroupChg(8080, "Web8080");
        }
    }
}
