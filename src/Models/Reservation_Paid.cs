/*
 * One payment against a reservation, with a required amount and an optional date.
 */
namespace Hotel_Management_System.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Reservation_Paid
    {
        [Key]
        public int Reservation_Paid_Id { get; set; }
        public int Reservation_Id { get; set; }
        public double Reservation_Paid_Amount { get; set; }
        public DateTime? Reservation_Paid_Date { get; set; }
    }
}
