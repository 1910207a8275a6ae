/*
 * Maps one Customer row keyed by Customer_id. Employee_id is nullable, so a customer may have no
 * linked employee, and Customer_cnic is text here while the admin and employee models hold a long.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Customer
    {
        [Key]
        public int Customer_id { get; set; }
        public string Customer_name { get; set; }
        public int? Employee_id { get; set; }
        public string Customer_email { get; set; }
        public string Customer_cnic { get; set; }
        public string Customer_city { get; set; }
        public string Customer_country { get; set; }
        public string Customer_nationality { get; set; }
        public string Customer_Profession { get; set; }
    }
}
