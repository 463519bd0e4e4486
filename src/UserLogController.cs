/*
 * Customer login and logout that keep the signed-in email in Session["email"]. A login POST is
 * checked by IsValid against the Customers table. On a match the email is stored and the browser
 * goes to Home on Website; otherwise the login view is shown again. Logout clears and abandons the
 * session.
 */
using Lab_Asssignment._1.Models;
using Lab_Asssignment._1.ViewModel;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace Lab_Asssignment._1.Controllers
{
    public class UserLogController : Controller
    {
        private CurryShoesEntities curry = new CurryShoesEntities();
        // GET: UserLog
        public ActionResult Index()
        {
            return View();
        }

        [HttpGet]
        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]

        public ActionResult Login(Customer lg)
        {
            if (IsValid(lg))
            {
                Session["email"] = lg.email;

                return RedirectToAction("Home", "Website");
            }
            return View();
        }

        public Boolean IsValid(Customer cus)
        {
       
            // FirstOrDefault gives null when no customer has both values; the C# comparison after
            // it is ordinal and case-sensitive, so it also rejects a row the database matched
            // under a case-insensitive collation.
            Customer match = curry.Customers.Where(model => model.email == cus.email && model.pass == cus.pass).FirstOrDefault();

            return match != null && ((cus.email == match.email) && (cus.pass == match.pass));
        }

        public ActionResult Logout()
        {
            Session["email"] = null;
            Session.Abandon();
            return RedirectToAction("Login", "UserLog");
        }
    }
}
