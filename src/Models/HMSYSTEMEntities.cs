/*
 * Defines the Entity Framework context that every DAL creates, exposing one DbSet per table; each
 * entity maps to a table named exactly like its class.
 */
namespace Hotel_Management_System.Models
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;

    // The context over the existing HMSYSTEM database (see App_Data/HMSYSTEM.sql); EF creates no schema.
    public partial class HMSYSTEMEntities : DbContext
    {
        static HMSYSTEMEntities()
        {
            // Runs once per AppDomain before the first context is built, so the null initializer
            // applies to every instance, the tests' included.
            Database.SetInitializer<HMSYSTEMEntities>(null);
        }

        /// <summary>
        /// Reads the connection string named HMSYSTEMEntities from configuration; with the name=
        /// form, a missing entry throws instead of falling back to a default database.
        /// </summary>
        public HMSYSTEMEntities()
            : base("name=HMSYSTEMEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, EF would expect pluralized table names such as Admins for Admin.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public virtual DbSet<Admin> Admin { get; set; }
        public virtual DbSet<Customer> Customer { get; set; }
        public virtual DbSet<Department> Department { get; set; }
        public virtual DbSet<Employee> Employee { get; set; }
        public virtual DbSet<Floor> Floor { get; set; }
        public virtual DbSet<Item> Item { get; set; }
        public virtual DbSet<Item_Reservation_Complimentory> Item_Reservation_Complimentory { get; set; }
        public virtual DbSet<Item_Reservation_Purchased> Item_Reservation_Purchased { get; set; }
        public virtual DbSet<Reservation> Reservation { get; set; }
        public virtual DbSet<Reservation_Note> Reservation_Note { get; set; }
        public virtual DbSet<Reservation_Paid> Reservation_Paid { get; set; }
        public virtual DbSet<Room> Room { get; set; }
        public virtual DbSet<Room_Category> Room_Category { get; set; }
        public virtual DbSet<Room_Category_Item> Room_Category_Item { get; set; }
        public virtual DbSet<Room_Category_Item_Reservation> Room_Category_Item_Reservation { get; set; }
        public virtual DbSet<Room_Reservation> Room_Reservation { get; set; }
    }
}
