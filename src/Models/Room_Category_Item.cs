/*
 * Ties an item to a room category with a quantity and price. By EF's naming convention, Item_Id
 * serves as the foreign key behind the Item navigation property.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Room_Category_Item
    {
        [Key]
        public int RC_Item_Id { get; set; }
        public string RC_Item_Name { get; set; }
        public int Room_Category_Id { get; set; }
        public int Item_Id { get; set; }
        public int Item_Quantity { get; set; }
        public double RC_Item_Price { get; set; }
        public virtual Item Item { get; set; }
    }
}
