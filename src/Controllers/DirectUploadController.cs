/*
 * Renders the default view for the DirectUpload MVC controller's Index action.
 */
using System.Web.Mvc;

namespace RalbeRen.Controllers
{

    public class DirectUploadController : Controller
    {
        // GET: DirectUpload
        public ActionResult Index()
        {
            return View();
        }
    }
}
