/*
 * Links an item to a reservation with a quantity, keyed by its own Item_Res_Complimentory_Id
 * rather than by the pair.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Item_Reservation_Complimentory
    {
        [Key]
        public int Item_Res_Complimentory_Id { get; set; }
        public int Reservation_Id { get; set; }
        public int Item_Id { get; set; }
        public int Item_Quantity { get; set; }
    }
}
