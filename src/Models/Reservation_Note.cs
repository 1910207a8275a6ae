/*
 * A free-text note attached to one reservation through Reservation_Id.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Reservation_Note
    {
        [Key]
        public int Reservation_Note_Id { get; set; }
        public int Reservation_Id { get; set; }
        public string Reservation_Note_Des { get; set; }
    }
}
