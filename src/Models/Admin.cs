/*
 * Maps one Admin table row; Admin_id is the key Find uses, and Admin_email, Admin_password and
 * Admin_name are the fields Login reads.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Admin
    {
        [Key]
        public int Admin_id { get; set; }
        public string Admin_name { get; set; }
        public string Admin_email { get; set; }
        public string Admin_password { get; set; }
        public long Admin_cnic { get; set; }
        public string Admin_city { get; set; }
        public string Admin_country { get; set; }
    }
}
