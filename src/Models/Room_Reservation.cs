/*
 * Books one room for one reservation with its own from and to dates and its own rent value.
 */
namespace Hotel_Management_System.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Room_Reservation
    {
        [Key]
        public int Room_Reservation_id { get; set; }
        public int Room_id { get; set; }
        public int Reservation_id { get; set; }
        public DateTime? Reserve_From { get; set; }
        public DateTime? Reserve_To { get; set; }
        public double? Room_Rent { get; set; }
    }
}
