/*
 * A room category keyed by Category_id, the value Room.Category_id stores, with an optional rent.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Room_Category
    {
        [Key]
        public int Category_id { get; set; }
        public string Category_Name { get; set; }
        public double? Room_Rent { get; set; }
    }
}
