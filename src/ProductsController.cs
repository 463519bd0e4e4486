/*
 * Admin pages that list, show, create, edit and delete products, each linked to a category through
 * ctgry_ID. One entity context lives with the controller and is released in Dispose. GET actions
 * find a product by its single id, answering 400 when none is given and 404 when no row matches.
 * POST actions bind a fixed field list, save, and redirect to Index, or redisplay the form with
 * the category drop-down rebuilt.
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
    public class ProductsController : Controller
    {
        private CurryShoesEntities db = new CurryShoesEntities();

        // GET: Products
        public ActionResult Index()
        {
            // Include loads each product's category in the same query for the list view.
            var products = db.Products.Include(p => p.Category);
            return View(products.ToList());
        }

        // GET: Products/Details/5
        public ActionResult Details(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Product product = db.Products.Find(id);
            if (product == null)
            {
                return HttpNotFound();
            }
            return View(product);
        }

        // GET: Products/Create
        public ActionResult Create()
        {
            // The drop-down posts ctgry_ID and shows ctgry_name.
            ViewBag.ctgry_ID = new SelectList(db.Categories, "ctgry_ID", "ctgry_name");
            return View();
        }

        // POST: Products/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create([Bind(Include = "prd_ID,prd_name,gender,des_1,des_2,des_3,des_4,des_5,des_6,style_no,lace_type,fit_care,ctgry_ID")] Product product)
        {
            // Bind limits binding to the listed product fields; a valid product is inserted and
            // the browser is sent to the list.
            if (ModelState.IsValid)
            {
                db.Products.Add(product);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            // ViewBag lasts one request, so on invalid input the category list is rebuilt with the
            // posted category preselected.
            ViewBag.ctgry_ID = new SelectList(db.Categories, "ctgry_ID", "ctgry_name", product.ctgry_ID);
            return View(product);
        }

        // GET: Products/Edit/5
        public ActionResult Edit(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Product product = db.Products.Find(id);
            if (product == null)
            {
                return HttpNotFound();
            }
            // The product's current category is preselected in the edit form.
            ViewBag.ctgry_ID = new SelectList(db.Categories, "ctgry_ID", "ctgry_name", product.ctgry_ID);
            return View(product);
        }

        // POST: Products/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include = "prd_ID,prd_name,gender,des_1,des_2,des_3,des_4,des_5,des_6,style_no,lace_type,fit_care,ctgry_ID")] Product product)
        {
            if (ModelState.IsValid)
            {
                // Marking the posted product Modified updates all its mapped columns in the row
                // with the same prd_ID, without loading it first.
                db.Entry(product).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            ViewBag.ctgry_ID = new SelectList(db.Categories, "ctgry_ID", "ctgry_name", product.ctgry_ID);
            return View(product);
        }

        // GET: Products/Delete/5
        public ActionResult Delete(int? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Product product = db.Products.Find(id);
            if (product == null)
            {
                return HttpNotFound();
            }
            return View(product);
        }

        // POST: Products/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(int id)
        {
            // Reached through ActionName for POSTs to Delete; the product is looked up again by id
            // before removal.
            Product product = db.Products.Find(id);
            db.Products.Remove(product);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Runs when MVC disposes the controller, releasing the context.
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
