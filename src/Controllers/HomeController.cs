/*
 * Serves the site's plain pages: the index view as it is, and the about and contact views with a
 * short message put in ViewBag for display.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Hotel_Management_System.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
    }
}
