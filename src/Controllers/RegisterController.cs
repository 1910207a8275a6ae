/*
 * Handles sign-in for both admins and employees. It checks the submitted credentials against both
 * user lists, stores the matched name in session, then sends the user to the home page.
 */
using System.Linq;
using System.Web.Mvc;
using Hotel_Management_System.BL;

namespace Hotel_Management_System.Controllers
{
    public class RegisterController : Controller
    {
        AdminBL adminBL = new AdminBL();
        EmployeeBL employeeBL = new EmployeeBL();

        public ActionResult Login()
        {
            return View();
        }

        // An admin or an employee logs in with email and password; the session keeps the name.
        [HttpPost]
        public ActionResult Login(string email, string password)
        {
            // Admin matches come first in the concatenation, so when the same email and password
            // fit both an admin and an employee, the admin's name is the one stored.
            string name = adminBL.listAdmin().Where(x => x.Admin_email == email && x.Admin_password == password).Select(x => x.Admin_name)
                .Concat(employeeBL.listEmployee().Where(x => x.Employee_email == email && x.Employee_password == password).Select(x => x.Employee_name))
                .FirstOrDefault();
            if (name == null)
            {
                ViewBag.Message = "Wrong email or password.";
                return View();
            }
            Session["User_name"] = name;
            return RedirectToAction("Index", "Home");
        }
    }
}
