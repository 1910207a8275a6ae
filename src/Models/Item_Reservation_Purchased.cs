/*
 * Records an item bought on a reservation, with its quantity and a price.
 */
namespace Hotel_Management_System.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class Item_Reservation_Purchased
    {
        [Key]
        public int Item_Res_Purchased_Id { get; set; }
        public int Reservation_Id { get; set; }
        public int Item_Id { get; set; }
        public int Item_Quantity { get; set; }
        public double Item_Res_Purchased_Price { get; set; }
        /// <summary>
        /// Computed by the database: EF never writes it and re-reads it after each insert or
        /// update, so it stays null until saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public double? Sub_Total { get; set; }
    }
}
