/*
 * Tests Room_CategoryBL on its own: its three add methods are checked against their required
 * fields, and a category goes through add, edit, find and remove. Separate BL instances are used
 * for the steps, so each read comes back from storage.
 */
using System;
using Hotel_Management_System.BL;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class Room_CategoryBLTests : DatabaseTest
    {
        [Fact]
        public void AddRefusesMissingFields()
        {
            var bl = new Room_CategoryBL();
            AssertEachRequired(() => new Room_Category { Category_Name = "Suite", Room_Rent = 100 }, bl.addRoom_Category, "Category_Name", "Room_Rent");
            AssertEachRequired(() => new Room_Category_Item { Item_Id = 1, RC_Item_Price = 3, Room_Category_Id = 1, Item_Quantity = 2 }, bl.addRoom_Category_Item, "Item_Id", "RC_Item_Price", "Room_Category_Id", "Item_Quantity");
            AssertEachRequired(() => new Room_Category_Item_Reservation { Reservation_Id = 1, RC_Item_Id = 1, Item_Quantity = 1, Reservation_Date = DateTime.Today }, bl.addRoom_Category_Item_Reservation, "Reservation_Id", "RC_Item_Id", "Item_Quantity", "Reservation_Date");
        }

        [Fact]
        public void AddEditFindRemoveRoundTrip()
        {
            var category = new Room_Category { Category_Name = "Suite", Room_Rent = 100 };
            // The add fills Category_id on the object passed in, and the later steps use that id.
            Assert.True(new Room_CategoryBL().addRoom_Category(category));

            Assert.True(new Room_CategoryBL().editRoom_Category(new Room_Category { Category_id = category.Category_id, Category_Name = "Deluxe", Room_Rent = 150 }));
            var found = new Room_CategoryBL().findRoom_Category(category.Category_id);
            Assert.Equal("Deluxe", found.Category_Name);
            // Both the name and the rent come back changed after the edit.
            Assert.Equal(150, found.Room_Rent);

            var bl = new Room_CategoryBL();
            Assert.True(bl.removeRoom_Category(category.Category_id));
            Assert.Empty(bl.listRoom_Category());
        }
    }
}
