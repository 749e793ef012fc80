/*
 * Serves the default MVC Index view with no model data.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace RalbeRen.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
