/*
 * Maps a Department row, a key plus a name; Room.Department_id holds that key.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Department
    {
        [Key]
        public int Department_id { get; set; }
        public string department_name { get; set; }
    }
}
