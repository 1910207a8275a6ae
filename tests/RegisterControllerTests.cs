using System.Web.Mvc;
using Hotel_Management_System.Controllers;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class RegisterControllerTests : DatabaseTest
    {
        [Fact]
        public void SeededAdminLogsIn()
        {
            var controller = WithSession(new RegisterController(), null);
            AssertRedirect(controller.Login("admin@hotel.local", "admin"), "Index", "Home");
            Assert.Equal("admin", controller.Session["User_name"]);
        }

        [Fact]
        public void WrongPasswordStaysOnTheForm()
        {
            var controller = WithSession(new RegisterController(), null);
            var result = Assert.IsType<ViewResult>(controller.Login("admin@hotel.local", "wrong"));
            Assert.Equal("Wrong email or password.", result.ViewBag.Message);
            Assert.Null(controller.Session["User_name"]);
        }

        [Fact]
        public void ScreenWithoutSessionGoesToLogin()
        {
            AssertRedirect(WithSession(new RoomManagementController(), null).listOfRoom(), "Login", "Register");
        }
    }
}
