/*
 * Maps one Employee row keyed by Employee_id. The email, password and name fields feed Login, and
 * the nullable Admin_id lets an employee exist without a linked admin.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Employee
    {
        [Key]
        public int Employee_id { get; set; }
        public string Employee_name { get; set; }
        public string Employee_email { get; set; }
        public string Employee_password { get; set; }
        public long Employee_cnic { get; set; }
        public string Employee_city { get; set; }
        public string Employee_country { get; set; }
        public string Employee_nationality { get; set; }
        public int? Admin_id { get; set; }
    }
}
