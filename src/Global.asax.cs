/*
 * Runs once when the web application starts, registering any MVC areas and then the route table.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Hotel_Management_System
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
