/*
 * Maps an Item row; Item_Id is the key that the reservation and room category item tables store.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Item
    {
        [Key]
        public int Item_Id { get; set; }
        public string Item_Name { get; set; }
        public string Item_Type { get; set; }
        public int Item_Quantity { get; set; }
    }
}
