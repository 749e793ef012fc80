/*
 * MVC controller whose Index, Details, Create, Edit and Delete actions render their default views.
 * The POST overloads of Create, Edit and Delete read nothing from the posted form and redirect to
 * Index.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace RalbeRen.Controllers
{
    public class SearchController : Controller
    {
        // GET: /Search/

        public ActionResult Index()
        {
            return View();
        }

        // GET: /Search/Details/5

        public ActionResult Details(int id)
        {
            return View();
        }

        // GET: /Search/Create

        public ActionResult Create()
        {
            return View();
        }

        // POST: /Search/Create

        [HttpPost]
        public ActionResult Create(FormCollection collection)
        {
            // The view in the catch is returned only if building the redirect result throws.
            // Otherwise the form values are discarded and the browser goes to Index.
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        // GET: /Search/Edit/5

        public ActionResult Edit(int id)
        {
            return View();
        }

        // POST: /Search/Edit/5

        [HttpPost]
        public ActionResult Edit(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        // GET: /Search/Delete/5

        public ActionResult Delete(int id)
        {
            return View();
        }

        // POST: /Search/Delete/5

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}
