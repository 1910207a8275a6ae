/*
 * Checks room-category items and how a reservation takes them. The data starts with Soap at stock
 * 10, a Suite category whose item 'Suite soap' allows 2 Soap, and one active reservation. Take()
 * asks for a number of that item for reservation 1 and returns the redirect's route values, whose
 * extra keys show which limit refused the request. A request is checked against the category
 * allowance and against the item's stock, and a refused one changes neither the stock nor the
 * reservation's item list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using Hotel_Management_System.BL;
using Hotel_Management_System.Controllers;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class Room_CategoryControllerTests : DatabaseTest
    {
        public Room_CategoryControllerTests()
        {
            Sql("INSERT INTO Item (Item_Name, Item_Type, Item_Quantity) VALUES ('Soap', 'Bath', 10);" +
                "INSERT INTO Room_Category (Category_Name, Room_Rent) VALUES ('Suite', 100);" +
                "INSERT INTO Room_Category_Item (RC_Item_Name, Room_Category_Id, Item_Id, Item_Quantity, RC_Item_Price) VALUES ('Suite soap', 1, 1, 2, 3);" +
                "INSERT INTO Reservation (Customer_id, Reservation_members, Reservation_Status) VALUES (1, 2, 'Active')");
        }

        static Room_CategoryController Controller()
        {
            return WithSession(new Room_CategoryController());
        }

        /// <summary>
        /// Success and refusal both redirect to the reservation detail page, so the route values
        /// are the only way to tell them apart.
        /// </summary>
        static RouteValueDictionary Take(int quantity)
        {
            var result = Controller().addRoom_Category_Item_Reservation(new Room_Category_Item_Reservation { Reservation_Id = 1, RC_Item_Id = 1, Item_Quantity = quantity });
            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("detailOfReservation", redirect.RouteValues["action"]);
            return redirect.RouteValues;
        }

        [Fact]
        public void TakingWithinTheAllowanceLowersStock()
        {
            // Room-category item 2 already has 3 taken for this reservation. It is a separate row
            // and should not count against item 1.
            Sql("INSERT INTO Room_Category_Item (RC_Item_Name, Room_Category_Id, Item_Id, Item_Quantity, RC_Item_Price) VALUES ('Suite towel', 1, 1, 5, 1);" +
                "INSERT INTO Room_Category_Item_Reservation (Reservation_Id, RC_Item_Id, Item_Quantity) VALUES (1, 2, 3)");
            // Taking 2 against an allowance of 2 passes: there is no rcItemQuantity key, the stock
            // drops from 10 to 8 and a row with quantity 2 is stored.
            Assert.False(Take(2).ContainsKey("rcItemQuantity"));
            Assert.Equal(8, new ItemBL().findItem(1).Item_Quantity);
            Assert.Equal(2, new Room_CategoryBL().listRoom_Category_Item_Reservation().Single(x => x.RC_Item_Id == 1).Item_Quantity);

            // A reservation id of 0 is refused on the error page, and the stock does not move.
            var noReservation = new Room_Category_Item_Reservation { Reservation_Id = 0, RC_Item_Id = 2, Item_Quantity = 1 };
            AssertRedirect(Controller().addRoom_Category_Item_Reservation(noReservation), "validationError", "Error");
            Assert.Equal(8, new ItemBL().findItem(1).Item_Quantity);
        }

        [Fact]
        public void TakingBeyondTheAllowanceOrTheStockIsRefused()
        {
            // Asking for 3 against an allowance of 2 is refused, with the allowance and the item
            // name in the route values.
            var refused = Take(3);
            Assert.Equal(2, refused["rcItemQuantity"]);
            Assert.Equal("Soap", refused["rcItem"]);

            Sql("UPDATE Item SET Item_Quantity = 2");
            // With the stock cut to 2, asking for 2 stays within the allowance but equals the
            // stock, so it is refused and reported under iQ and iN.
            refused = Take(2);
            Assert.Equal(2, refused["iQ"]);
            Assert.Equal("Soap", refused["iN"]);
            Assert.Empty(new Room_CategoryBL().listRoom_Category_Item_Reservation());
        }

        [Fact]
        public void RoomCategoryItems()
        {
            AssertRedirect(Controller().addRoom_Category_Item(new Room_Category_Item { RC_Item_Name = "Towel", Room_Category_Id = 1, Item_Id = 1, Item_Quantity = 1, RC_Item_Price = 4 }), "listOfRoom_Category_Item");
            int id = Model<List<Room_Category_Item>>(Controller().listOfRoom_Category_Item()).Single(x => x.RC_Item_Name == "Towel").RC_Item_Id;
            AssertRedirect(Controller().editRoom_Category_Item(new Room_Category_Item { RC_Item_Id = id, RC_Item_Name = "Towel", Room_Category_Id = 1, Item_Id = 1, Item_Quantity = 3, RC_Item_Price = 4 }), "listOfRoom_Category_Item");
            var stored = Model<Room_Category_Item>(Controller().detailOfRoom_Category_Item(id));
            Assert.Equal(3, stored.Item_Quantity);
            // The detail screen loads the linked Item, so the item's name can be read from the
            // room-category item.
            Assert.Equal("Soap", stored.Item.Item_Name);
            AssertRedirect(Controller().removeRoom_Category_Item(id), "listOfRoom_Category_Item");
            // The seeded 'Suite soap' row remains after the new one is removed.
            Assert.Single(Model<List<Room_Category_Item>>(Controller().listOfRoom_Category_Item()));
        }
    }
}
