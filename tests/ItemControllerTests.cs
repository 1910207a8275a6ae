/*
 * Checks the item screens against a database seeded with one item (Soap, stock 10) and one active
 * reservation, which the tests look up by id 1. Sales and complimentary hand-outs are expected to
 * lower that stock, and to be refused with the stock left as it was when they ask for too much.
 * Each step builds a fresh controller through Controller() and re-reads the stock through a new
 * ItemBL, so the assertions see what was stored rather than what one controller holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Hotel_Management_System.BL;
using Hotel_Management_System.Controllers;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class ItemControllerTests : DatabaseTest
    {
        public ItemControllerTests()
        {
            // Every test in this class starts from these two rows, and the sale and complimentary
            // records below point at Item 1 and Reservation 1.
            Sql("INSERT INTO Item (Item_Name, Item_Type, Item_Quantity) VALUES ('Soap', 'Bath', 10);" +
                "INSERT INTO Reservation (Customer_id, Reservation_members, Reservation_Status) VALUES (1, 2, 'Active')");
        }

        static ItemController Controller()
        {
            return WithSession(new ItemController());
        }

        /// <summary>
        /// Reads the quantity back from storage, so each check reflects what the controller
        /// actually saved.
        /// </summary>
        static int Stock()
        {
            return new ItemBL().findItem(1).Item_Quantity;
        }

        static Item_Reservation_Purchased Sale(int quantity)
        {
            return new Item_Reservation_Purchased { Reservation_Id = 1, Item_Id = 1, Item_Quantity = quantity, Item_Res_Purchased_Price = 2.5 };
        }

        [Fact]
        public void SellingLowersStockAndRefusesMoreThanStock()
        {
            // Selling 3 of 10 leaves 7, and the stored line's subtotal works out to 3 × 2.5 = 7.5.
            AssertRedirect(Controller().addItem_Reservation_Pusrchased(Sale(3)), "detailOfReservation", "Reservation");
            Assert.Equal(7, Stock());
            Assert.Equal(7.5, new ItemBL().listItem_Reservation_Purchased().Single().Sub_Total);

            // Asking for 8 when only 7 remain is refused. The redirect carries the reservation id,
            // the remaining stock and the item name so the reservation page can explain the
            // refusal, and the stock and the purchase list stay as they were.
            var result = Controller().addItem_Reservation_Pusrchased(Sale(8));
            AssertRedirect(result, "detailOfReservation", "Reservation");
            var refused = (RedirectToRouteResult)result;
            Assert.Equal(1, refused.RouteValues["id"]);
            Assert.Equal(7, refused.RouteValues["itemQuantity"]);
            Assert.Equal("Soap", refused.RouteValues["name"]);
            Assert.Equal(7, Stock());
            Assert.Single(new ItemBL().listItem_Reservation_Purchased());

            // A zero price counts as missing, so the sale goes to the error page and the stock is
            // not touched.
            var unpriced = Sale(2);
            unpriced.Item_Res_Purchased_Price = 0;
            AssertRedirect(Controller().addItem_Reservation_Pusrchased(unpriced), "validationError", "Error");
            Assert.Equal(7, Stock());
        }

        [Fact]
        public void ComplimentaryItemLowersStock()
        {
            AssertRedirect(Controller().addItem_Reservation_Complimentory(new Item_Reservation_Complimentory { Reservation_Id = 1, Item_Id = 1, Item_Quantity = 2 }), "detailOfReservation", "Reservation");
            Assert.Equal(8, Stock());
            Assert.Single(Model<List<Item_Reservation_Complimentory>>(Controller().listOfItem_Reservation_Complimentory()));

            // Asking for 8 when exactly 8 remain is also refused, so a hand-out has to be smaller
            // than the stock left.
            var refused = (RedirectToRouteResult)Controller().addItem_Reservation_Complimentory(new Item_Reservation_Complimentory { Reservation_Id = 1, Item_Id = 1, Item_Quantity = 8 });
            Assert.Equal(8, refused.RouteValues["itemQuantity"]);
            Assert.Equal(8, Stock());
            Assert.Single(Model<List<Item_Reservation_Complimentory>>(Controller().listOfItem_Reservation_Complimentory()));
        }

        [Fact]
        public void Items()
        {
            AssertRedirect(Controller().addItem(new Item { Item_Name = "Water", Item_Type = "Drink", Item_Quantity = 5 }), "listOfItem");
            int id = Model<List<Item>>(Controller().listOfItem()).Single(x => x.Item_Name == "Water").Item_Id;
            AssertRedirect(Controller().editItem(new Item { Item_Id = id, Item_Name = "Water", Item_Type = "Drink", Item_Quantity = 9 }), "listOfItem");
            Assert.Equal(9, Model<Item>(Controller().detailOfItem(id)).Item_Quantity);
            // After the removal only the seeded Soap row is left in the list.
            AssertRedirect(Controller().removeItem(id), "listOfItem");
            Assert.Single(Model<List<Item>>(Controller().listOfItem()));
        }

        [Fact]
        public void ItemBLRefusesMissingFields()
        {
            var bl = new ItemBL();
            // Each call pairs a factory for a complete object with the BL add method and the field
            // names that method is expected to require.
            AssertEachRequired(() => new Item { Item_Name = "Water", Item_Type = "Drink", Item_Quantity = 5 }, bl.addItem, "Item_Name", "Item_Type", "Item_Quantity");
            AssertEachRequired(() => Sale(1), bl.addItem_Reservation_Purchased, "Item_Res_Purchased_Price", "Reservation_Id", "Item_Id");
        }
    }
}
