/*
 * Maps a Floor row, whose Floor_id key is kept separate from Floor_number, an ordinary column.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Floor
    {
        [Key]
        public int Floor_id { get; set; }
        public string Floor_name { get; set; }
        public int Floor_number { get; set; }
    }
}
