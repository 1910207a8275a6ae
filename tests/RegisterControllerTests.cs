/*
 * Checks logging in with the seeded admin account, and checks that screens and changes reached
 * without a logged-in user send the caller to the login page. Controllers are built with a null
 * session user here, so the redirect comes from the session check alone. The last test then reads
 * storage to confirm that none of the blocked changes were written.
 */
using System.Web.Mvc;
using Hotel_Management_System.BL;
using Hotel_Management_System.Models;
using Hotel_Management_System.Controllers;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class RegisterControllerTests : DatabaseTest
    {
        [Fact]
        public void SeededAdminLogsIn()
        {
            // The null second argument leaves the session without a user, as it is before any
            // login.
            var controller = WithSession(new RegisterController(), null);
            AssertRedirect(controller.Login("admin@hotel.local", "admin"), "Index", "Home");
            // A successful login stores the user name in the session, where later screens look for
            // it.
            Assert.Equal("admin", controller.Session["User_name"]);
        }

        [Fact]
        public void WrongPasswordStaysOnTheForm()
        {
            var controller = WithSession(new RegisterController(), null);
            // A failed login returns the form itself rather than a redirect, and no user name is
            // stored.
            var result = Assert.IsType<ViewResult>(controller.Login("admin@hotel.local", "wrong"));
            Assert.Equal("Wrong email or password.", result.ViewBag.Message);
            Assert.Null(controller.Session["User_name"]);
        }

        [Fact]
        public void ScreenWithoutSessionGoesToLogin()
        {
            AssertRedirect(WithSession(new RoomManagementController(), null).listOfRoom(), "Login", "Register");
        }

        [Fact]
        public void ChangeWithoutSessionGoesToLoginAndSavesNothing()
        {
            Sql("INSERT INTO Item (Item_Name, Item_Type, Item_Quantity) VALUES ('Soap', 'Bath', 10);" +
                "INSERT INTO Reservation (Customer_id, Reservation_members, Reservation_Status) VALUES (1, 2, 'Active')");
            AssertRedirect(WithSession(new ItemController(), null).addItem_Reservation_Complimentory(new Item_Reservation_Complimentory { Reservation_Id = 1, Item_Id = 1, Item_Quantity = 2 }), "Login", "Register");
            AssertRedirect(WithSession(new ReservationController(), null).deActiveReservation(1), "Login", "Register");
            AssertRedirect(WithSession(new Room_CategoryController(), null).addRoom_Category_Item(new Room_Category_Item { RC_Item_Name = "Towel", Room_Category_Id = 1, Item_Id = 1, Item_Quantity = 1, RC_Item_Price = 4 }), "Login", "Register");
            // The stock still at 10, no complimentary rows, the reservation still Active and no
            // room-category items together show that each blocked action stopped before saving.
            Assert.Equal(10, new ItemBL().findItem(1).Item_Quantity);
            Assert.Empty(new ItemBL().listItem_Reservation_Complimentory());
            Assert.Equal("Active", new ReservationBL().findReservation(1).Reservation_Status);
            Assert.Empty(new Room_CategoryBL().listRoom_Category_Item());
        }
    }
}
