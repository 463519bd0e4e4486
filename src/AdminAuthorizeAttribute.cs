using System.Web;
using System.Web.Mvc;

namespace Lab_Asssignment._1.Controllers
{
    // Admits a session that logged in through WebsiteController.Dashboard.
    public class AdminAuthorizeAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            return httpContext.Session["admin"] != null;
        }
    }
}
