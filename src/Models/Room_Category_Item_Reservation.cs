/*
 * Records a quantity of one room category item used on a reservation, referenced by RC_Item_Id and
 * Reservation_Id, with an optional date.
 */
namespace Hotel_Management_System.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Room_Category_Item_Reservation
    {
        [Key]
        public int RCI_Reservation_Id { get; set; }
        public int Reservation_Id { get; set; }
        public int RC_Item_Id { get; set; }
        public int Item_Quantity { get; set; }
        public DateTime? Reservation_Date { get; set; }
    }
}
