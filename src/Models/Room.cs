/*
 * Maps a Room row, holding department, category and floor ids as plain integers without navigation
 * properties, so related rows must be fetched separately.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Room
    {
        [Key]
        public int Room_id { get; set; }
        public string Room_no { get; set; }
        public int Department_id { get; set; }
        public int Category_id { get; set; }
        public int Floor_id { get; set; }
        public string Room_type { get; set; }
        public string Room_status { get; set; }
        public double? Room_Rent { get; set; }
    }
}
