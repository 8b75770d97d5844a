using System;
using System.Web;

namespace CalroMex
{
    // Keeps the visitor counters that frm_VillageSelection shows.
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["SiteVisitedCounter"] = 0;
            Application["NoOfVisitors"] = 0;
            // Mono fills its WCF configuration tables on first use without a lock, so the first requests that build
            // service clients at the same time can fail; one client built here, before any request, fills them.
            new SmsServiceNew.ServiceSoapClient().Abort();
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            Application.Lock();
            Application["SiteVisitedCounter"] = (int)Application["SiteVisitedCounter"] + 1;
            Application["NoOfVisitors"] = (int)Application["NoOfVisitors"] + 1;
            Application.UnLock();
        }

        protected void Session_End(object sender, EventArgs e)
        {
            Application.Lock();
            Application["NoOfVisitors"] = (int)Application["NoOfVisitors"] - 1;
            Application.UnLock();
        }
    }
}
