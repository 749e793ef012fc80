/*
 * MVC controller whose Index action returns its view with no model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace RalbeRen.Controllers
{
    public class FormUploadController : Controller
    {
        //
        // GET: /FormUpload/
        public ActionResult Index()
        {
            return View();
        }
    }
}
