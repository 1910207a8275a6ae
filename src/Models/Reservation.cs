/*
 * Maps a Reservation row. Customer_id is required, while employee, member count, dates and status
 * may be null. Reservation_id is store-generated and read back by addReservation.
 */
namespace Hotel_Management_System.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Reservation
    {
        [Key]
        public int Reservation_id { get; set; }
        public int Customer_id { get; set; }
        public int? Employee_id { get; set; }
        public int? Reservation_members { get; set; }
        public DateTime? Reservation_from { get; set; }
        public DateTime? Reservation_to { get; set; }
        public string Reservation_Status { get; set; }
    }
}
