using Hotel_Management_System.BL;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class Room_CategoryBLTests : DatabaseTest
    {
        [Fact]
        public void AddRefusesMissingNameOrRent()
        {
            var bl = new Room_CategoryBL();
            Assert.False(bl.addRoom_Category(new Room_Category { Room_Rent = 100 }));
            Assert.False(bl.addRoom_Category(new Room_Category { Category_Name = "Suite" }));
            Assert.Empty(bl.listRoom_Category());
        }

        [Fact]
        public void AddEditFindRemoveRoundTrip()
        {
            var category = new Room_Category { Category_Name = "Suite", Room_Rent = 100 };
            Assert.True(new Room_CategoryBL().addRoom_Category(category));

            Assert.True(new Room_CategoryBL().editRoom_Category(new Room_Category { Category_id = category.Category_id, Category_Name = "Deluxe", Room_Rent = 150 }));
            var found = new Room_CategoryBL().findRoom_Category(category.Category_id);
            Assert.Equal("Deluxe", found.Category_Name);
            Assert.Equal(150, found.Room_Rent);

            var bl = new Room_CategoryBL();
            Assert.True(bl.removeRoom_Category(category.Category_id));
            Assert.Empty(bl.listRoom_Category());
        }
    }
}
