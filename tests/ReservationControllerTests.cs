/*
 * Checks the reservation workflow against two seeded rooms in category 1: room 101 at rent 100 and
 * room 102 at rent 80, both Non-Active. Reserve() books room 1 for two days with a note and a
 * rent. The tests then follow how that booking changes room status, the reservation end date,
 * payment totals and check-out. New controllers and BL objects re-read storage after each action,
 * so the checks see saved data rather than objects held in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Hotel_Management_System.BL;
using Hotel_Management_System.Controllers;
using Hotel_Management_System.Models;
using Newtonsoft.Json;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class ReservationControllerTests : DatabaseTest
    {
        public ReservationControllerTests()
        {
            // The tests later refer to these rooms by ids 1 and 2. Both start Non-Active, so a
            // booking can be seen switching them to Active.
            Sql("INSERT INTO Room_Category (Category_Name, Room_Rent) VALUES ('Suite', 100);" +
                "INSERT INTO Room (Room_no, Department_id, Category_id, Floor_id, Room_type, Room_status, Room_Rent) VALUES ('101', 1, 1, 1, 'Double', 'Non-Active', 100), ('102', 1, 1, 1, 'Single', 'Non-Active', 80)");
        }

        static ReservationController Controller()
        {
            return WithSession(new ReservationController());
        }

        static Customer NewCustomer()
        {
            return new Customer { Customer_name = "Ali", Customer_email = "ali@mail.local", Customer_cnic = "35202", Customer_city = "Lahore", Customer_country = "Pakistan", Customer_nationality = "Pakistani", Customer_Profession = "Teacher" };
        }

        /// <summary>
        /// The defaults make a valid booking, and the refusal test sets one argument to 0 to see
        /// which inputs block it.
        /// </summary>
        static ActionResult Reserve(int customerId = 1, int roomId = 1, double rent = 100)
        {
            var reservation = new Reservation { Customer_id = customerId, Reservation_members = 2, Reservation_from = DateTime.Today, Reservation_to = DateTime.Today.AddDays(2), Reservation_Status = "Active" };
            return Controller().addReservation(reservation, roomId, "Late arrival", rent);
        }

        [Fact]
        public void NewCustomerGoesOnToAReservation()
        {
            var controller = Controller();
            // Saving a customer leads on to the reservation form and passes the saved customer,
            // with its new id, through TempData under "customerObject".
            AssertRedirect(controller.addCustomer(NewCustomer()), "addReservation");
            var customer = Assert.IsType<Customer>(controller.TempData["customerObject"]);

            AssertRedirect(Reserve(customer.Customer_id), "listOfReservation");
            var bl = new ReservationBL();
            Assert.Equal(customer.Customer_id, bl.listReservation().Single().Customer_id);
            Assert.Equal("Late arrival", bl.listReservation_Note().Single().Reservation_Note_Des);
            // The rent argument ends up on the room booking, and the booked room becomes Active.
            Assert.Equal(100, bl.listRoom_Reservation().Single(x => x.Room_id == 1).Room_Rent);
            Assert.Equal("Active", new RoomBL().findRoom(1).Room_status);
        }

        [Fact]
        public void LaterRoomMovesTheEndDate()
        {
            Reserve();
            // Room 2 runs to today + 5, past the reservation's own end at today + 2.
            var room = new Room_Reservation { Reservation_id = 1, Room_id = 2, Reserve_From = DateTime.Today, Reserve_To = DateTime.Today.AddDays(5), Room_Rent = 80 };
            AssertRedirect(Controller().addRoom_Reservation(room), "detailOfReservation");
            // A room booking that ends later than the reservation pushes the reservation's end
            // date out to match it.
            Assert.Equal(DateTime.Today.AddDays(5), new ReservationBL().findReservation(1).Reservation_to);
            Assert.Equal("Active", new RoomBL().findRoom(2).Room_status);
            // The detail page sums the room rents: 100 for room 1 plus 80 for room 2 gives 180.
            Assert.Equal(180.0, Assert.IsType<ViewResult>(Controller().detailOfReservation(1)).ViewBag.rent);
        }

        [Fact]
        public void PaymentIsCountedOnThePaymentPage()
        {
            Reserve();
            var payment = new Reservation_Paid { Reservation_Id = 1, Reservation_Paid_Amount = 60, Reservation_Paid_Date = DateTime.Today };
            // Saving a payment redirects with the reservation id, so the payment page can be
            // reopened for that reservation.
            var redirect = Assert.IsType<RedirectToRouteResult>(Controller().addReservation_Paid(payment));
            Assert.Equal(1, redirect.RouteValues["id"]);
            var page = Assert.IsType<ViewResult>(Controller().addReservation_Paid(1));
            // The payment page shows 60 paid against a room rent of 100, with the one payment in
            // its list.
            Assert.Equal(60.0, page.ViewBag.paid);
            Assert.Equal(100.0, page.ViewBag.roomRent);
            Assert.Single(page.ViewBag.paidList);
        }

        [Fact]
        public void CheckOutFreesTheReservationAndItsRooms()
        {
            Reserve();
            // Checking out marks the reservation Non-Active and releases its room back to
            // Non-Active.
            AssertRedirect(Controller().deActiveReservation(1), "listOfReservation");
            Assert.Equal("Non-Active", new ReservationBL().findReservation(1).Reservation_Status);
            Assert.Equal("Non-Active", new RoomBL().findRoom(1).Room_status);
            Assert.Equal(1, Assert.IsType<ViewResult>(Controller().detailOfReservation(1)).ViewBag.deactiveReservation);
        }

        [Fact]
        public void RoomCategoryItemsOfARoomAsJson()
        {
            // Room 1 belongs to category 1, so only 'Suite soap' (id 2) should come back. 'Other'
            // sits in category 2 and is expected to be left out.
            Sql("INSERT INTO Item (Item_Name, Item_Type, Item_Quantity) VALUES ('Soap', 'Bath', 10);" +
                "INSERT INTO Room_Category_Item (RC_Item_Name, Room_Category_Id, Item_Id, Item_Quantity, RC_Item_Price) VALUES ('Other', 2, 1, 1, 1), ('Suite soap', 1, 1, 2, 3)");
            // The action returns a JSON string, which is deserialized here into the item list.
            var item = JsonConvert.DeserializeObject<List<Room_Category_Item>>(Controller().getListofRoomCategory(1)).Single();
            Assert.Equal(2, item.RC_Item_Id);
            Assert.Equal(1, item.Item_Id);
        }

        [Fact]
        public void Notes()
        {
            Sql("INSERT INTO Reservation (Customer_id, Reservation_members, Reservation_Status) VALUES (1, 2, 'Active')");
            AssertRedirect(Controller().addReservation_Note(new Reservation_Note { Reservation_Id = 1, Reservation_Note_Des = "Towels" }), "listOfReservation_Note");
            AssertRedirect(Controller().editReservation_Note(new Reservation_Note { Reservation_Note_Id = 1, Reservation_Id = 1, Reservation_Note_Des = "More towels" }), "listOfReservation_Note");
            Assert.Equal("More towels", Model<Reservation_Note>(Controller().detailOfReservation_Note(1)).Reservation_Note_Des);
            AssertRedirect(Controller().removeReservation_Note(1), "listOfReservation_Note");
            Assert.Empty(Model<List<Reservation_Note>>(Controller().listOfReservation_Note()));
        }

        [Fact]
        public void RefusedCustomersAndReservationsGoToTheErrorPage()
        {
            AssertEachRequired(NewCustomer, new CustomerBL().addCustomer, "Customer_name", "Customer_email", "Customer_cnic", "Customer_city", "Customer_country", "Customer_nationality", "Customer_Profession");
            // A missing room (0), a zero rent or a missing customer (0) each sends the booking to
            // the error page.
            AssertRedirect(Reserve(roomId: 0), "validationError", "Error");
            AssertRedirect(Reserve(rent: 0), "validationError", "Error");
            AssertRedirect(Reserve(customerId: 0), "validationError", "Error");
            // Room 1 staying Non-Active shows that the refused bookings did not change room
            // status.
            Assert.Equal("Non-Active", new RoomBL().findRoom(1).Room_status);
        }
    }
}
