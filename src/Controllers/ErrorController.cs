using System.Web.Mvc;

namespace Hotel_Management_System.Controllers
{
    public class ErrorController : Controller
    {
        // Where a refused add or edit lands.
        public ActionResult validationError()
        {
            return View();
        }
    }
}
