/*
 * Admin pages that list, show, create, edit and delete product detail rows, each keyed by product
 * id, colour and size together. All actions share one entity context, created with the controller
 * and released in Dispose. GET actions look a row up by that key and render a view. POST actions
 * bind a fixed field list, save, and redirect to Index, or redisplay the form with its drop-downs
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Lab_Asssignment._1.Models;

namespace Lab_Asssignment._1.Controllers
{
    [AdminAuthorize]
    public class Prd_DetailsController : Controller
    {
        private CurryShoesEntities db = new CurryShoesEntities();

        // GET: Prd_Details
        public ActionResult Index()
        {
            // Include eager-loads each row's colour and product so the view needs no query per
            // row; ToList runs the query before the view renders.
            var prd_Details = db.Prd_Details.Include(p => p.Prd_Colour).Include(p => p.Product);
            return View(prd_Details.ToList());
        }

        // GET: Prd_Details/Details/5
        public ActionResult Details(int? id, String clr, double size)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            // Find takes key values in the order of the composite key, here id, colour and size,
            // and returns null when no row matches, which becomes a 404.
            Prd_Details prd_Details = db.Prd_Details.Find(id, clr, size);
            if (prd_Details == null)
            {
                return HttpNotFound();
            }
            return View(prd_Details);
        }

        // GET: Prd_Details/Create
        public ActionResult Create()
        {
            // The colour list posts and shows the colour text; the product list posts prd_ID and
            // shows prd_name.
            ViewBag.colour = new SelectList(db.Prd_Colour, "colour", "colour");
            ViewBag.prd_ID = new SelectList(db.Products, "prd_ID", "prd_name");
            return View();
        }

        // POST: Prd_Details/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create([Bind(Include = "prd_ID,colour,size,w8,qty,price_current")] Prd_Details prd_Details)
        {
            // Only the six fields named in Bind are filled from the form; on valid input the row
            // is inserted and the browser is sent to the list.
            if (ModelState.IsValid)
            {
                db.Prd_Details.Add(prd_Details);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            // ViewBag lives for one request only, so the lists are rebuilt for the redisplay, with
            // the posted product preselected.
            ViewBag.colour = new SelectList(db.Prd_Colour, "colour", "colour");
            ViewBag.prd_ID = new SelectList(db.Products, "prd_ID", "prd_name", prd_Details.prd_ID);
            return View(prd_Details);
        }

        // GET: Prd_Details/Edit/5
        public ActionResult Edit(int? id, String clr,double size)
        {
            if (id == null && clr==null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Prd_Details prd_Details = db.Prd_Details.Find(id ,clr ,size);
            if (prd_Details == null)
            {
                return HttpNotFound();
            }
            ViewBag.prd_ID = new SelectList(db.Prd_Colour, "prd_ID", "img_1", prd_Details.prd_ID);
            ViewBag.prd_ID = new SelectList(db.Products, "prd_ID", "prd_name", prd_Details.prd_ID);
            return View(prd_Details);
        }

        // POST: Prd_Details/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include = "prd_ID,colour,size,w8,qty,price_current")] Prd_Details prd_Details)
        {
            if (ModelState.IsValid)
            {
                // Setting the state to Modified attaches the posted object, so SaveChanges updates
                // every mapped column of the row with the same key without reading it first.
                db.Entry(prd_Details).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            ViewBag.prd_ID = new SelectList(db.Prd_Colour, "prd_ID", "img_1", prd_Details.prd_ID);
            ViewBag.prd_ID = new SelectList(db.Products, "prd_ID", "prd_name", prd_Details.prd_ID);
            return View(prd_Details);
        }

        // GET: Prd_Details/Delete/5
        public ActionResult Delete(int? id, String clr, double size)
        {
            if (id == null && clr == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Prd_Details prd_Details = db.Prd_Details.Find(id, clr, size);
            if (prd_Details == null)
            {
                return HttpNotFound();
            }
            return View(prd_Details);
        }

        // POST: Prd_Details/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(int id , String clr ,double size)
        {
            // The ActionName attribute makes this method handle POSTs to Delete; it looks the row
            // up again by the posted key and removes it.
            Prd_Details prd_Details = db.Prd_Details.Find(id,clr,size);
            db.Prd_Details.Remove(prd_Details);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// MVC disposes the controller after the request, which releases the context.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
