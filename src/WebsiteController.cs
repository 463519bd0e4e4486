/*
 * Serves the storefront pages, keeps a shopping cart in TempData across requests, checks an admin
 * login against app settings, and records orders. The POST Product_Details action builds a cart
 * line with the Cart helper and merges it into the TempData list by product id and colour. It then
 * recomputes the total and calls TempData.Keep, so the cart and total survive the redirect. Cart
 * and Remove also call Keep, and Remove recomputes the total. Checkout and Invoice look up the
 * customer and orders by the email held in Session.
 */
using Lab_Asssignment._1.Models;
using Lab_Asssignment._1.ViewModel;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;



namespace Lab_Asssignment._1.Controllers
{
    public class WebsiteController : Controller
    {
        CurryShoesEntities db = new CurryShoesEntities();
        /// <summary>
        /// MVC creates a new controller for each request, so this list holds only what the current
        /// request adds or loads.
        /// </summary>
        List<Cart> li = new List<Cart>();



        // GET: Website
        public ActionResult Home()
        {
            return View();
        }
        public ActionResult About()
        {
            return View();
        }
        public ActionResult Shop()
        {
            // Include eager-loads the colour and product rows so the view can read their fields
            // with the details.
            var data = db.Prd_Details.Include(p=>p.Prd_Colour).Include(p=>p.Product).ToList();
            return View(data);
        }
        public ActionResult Contact()
        {
            return View();
        }
        public ActionResult Product_Details(int? id,string clr)
        {
            List<Prd_Details> data = db.Prd_Details.Where(x => x.prd_ID == id && x.colour ==  clr).ToList();
            return View(data);
        }
        [HttpPost]
        public ActionResult Product_Details(Prd_Details pd, int id, string clr, string size, int qty)
        {
            // Only product id and colour select the variant, and the first match is used whatever
            // size was posted.
            var variant= db.Prd_Details.Where(x => x.prd_ID == id && x.colour == clr).FirstOrDefault();
            if (variant == null)
            {
                return HttpNotFound();
            }
            Cart myCart = Cart(variant, id, clr, size, qty);
            
            // With no cart yet, the empty list takes the single line and the total is that line's
            // bill.
            if (TempData["cart"] == null)
            {
                li.Add(myCart);
                TempData["cart"] = li;
                TempData["total"] = myCart.cart_prd_bill;

            }
            else
            {
                List<Cart> lis = TempData["cart"] as List<Cart>;
                var found = 0;
                foreach (var item in lis)
                {
                    // Lines merge on product id plus colour. For example, adding 2 at 50 to an
                    // existing line of 1 at 50 gives qty 3 and bill 150.
                    if (item.cart_prd_id == myCart.cart_prd_id && item.cart_prd_colour == myCart.cart_prd_colour)
                    {
                        item.cart_prd_qty += myCart.cart_prd_qty;
                        item.cart_prd_bill += myCart.cart_prd_bill;
                        found = 1;
                    }
                }
                if (found == 0)
                {
                    lis.Add(myCart);
                }
                TempData["cart"] = lis;

                // The total is summed again over every line rather than adjusted by the new line
                // alone.
                float total = 0.0f;
                foreach (var item in lis)
                {
                    total += item.cart_prd_bill;
                }
                TempData["total"] = total;




            }
            // Keep retains all TempData entries past this request, so the cart reaches Shop after
            // the redirect.
            TempData.Keep();
            return RedirectToAction("Shop");
        }



        public ActionResult AdminLogin()
        {
            return View();
        }


      
        public ActionResult Dashboard()
        {
            return View();
        }
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Dashboard(AdminLog al)
        {
            AdminLog admin = new AdminLog();
            admin.adminname = WebConfigurationManager.AppSettings["AdminName"];
            admin.password = WebConfigurationManager.AppSettings["AdminPassword"];
            // The posted name and password are matched against the AdminName and AdminPassword
            // settings. On a match the name goes into Session["admin"]; otherwise the AdminLogin
            // view is shown again.
            if (al.adminname == admin.adminname && al.password == admin.password)
            {
               Session["admin"] = al.adminname;
               return RedirectToAction("Dashboard", "Website");
            }
            return View("AdminLogin");
        }
        [HttpGet]
        public ActionResult Cart()
        {
            
            // Keeps the cart and total alive after the view reads them.
            TempData.Keep();
            return View();
        }

        public Cart Cart(Prd_Details p, int id, string clr, string size, int qty)
        {
            Cart c = new Cart();
            c.cart_prd_id = p.prd_ID;
            c.cart_prd_name = p.Product.prd_name;
            c.cart_prd_colour = p.colour;
            c.cart_prd_img = p.Prd_Colour.img_1;
            c.cart_prd_size = size;
            c.cart_prd_price = Convert.ToSingle(p.price_current);
            c.cart_prd_qty = qty;
            // Price is converted to float before multiplying; for example, 49.5 × 2 gives a bill
            // of 99.
            c.cart_prd_bill = c.cart_prd_price * c.cart_prd_qty;

            return c;
        }
        public ActionResult Remove(int? id, string clr)
        {
            li = TempData["cart"] as List<Cart>;
            if (li == null)
            {
                return RedirectToAction("Cart");
            }
            var item = li.Where(x => x.cart_prd_id == id && x.cart_prd_colour == clr).FirstOrDefault();
            // If nothing matches, item is null, and Remove finds no such element and leaves the
            // list unchanged.
            li.Remove(item);

            float total = 0.0f;
            foreach (var item2 in li)
            {
                total += item2.cart_prd_bill;
            }
            TempData["total"] = total;
            TempData.Keep();
            return RedirectToAction("Cart");


        }
        public ActionResult Checkout()
        {
            var email = Session["email"];
            // When no customer has the session email, the view model carries a null customer.
            var cust = db.Customers.Where(m => m.email == email).FirstOrDefault();
            var data = new CheckoutModelView();
            data.customer = cust;
            return View(data);
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Checkout_proceed([Bind(Include = "cust_ID")] Order_Master order_Master, CheckoutModelView check)
        {
            Order_Master om = new Order_Master();
            if (ModelState.IsValid)
            {
                om.order_ID = order_Master.order_ID;
                om.cust_ID = check.orderMaster.cust_ID;
                om.d_address = check.customer.c_address;
                // The payment id is fixed at 1 for every order saved here.
                om.pay_ID = 1;

                db.Order_Master.Add(om);
                db.SaveChanges();


                return RedirectToAction("Invoice", "Website");
            }


            // Invalid input renders the view named after this action, Checkout_proceed.
            return View();
        }
        public ActionResult Invoice(Order_Master om)
        {
            var email = Session["email"] as string;
            // Returns every order whose customer email equals the session email.
            var orders = db.Order_Master.Include(p => p.Customer).Where(p => p.Customer.email == email).ToList();
            return View(orders);
        }

    }
}
