/*
 * The Entity Framework context exposes categories, products, product colours, size details,
 * customers and orders as queryable sets.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Lab_Asssignment._1.Models
{
    public class CurryShoesEntities : DbContext
    {
        /// <summary>
        /// The "name=" form requires a connection string called CurryShoesEntities in
        /// configuration, and Entity Framework throws if there is none.
        /// </summary>
        public CurryShoesEntities() : base("name=CurryShoesEntities")
        {
        }

        public virtual DbSet<Category> Categories { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<Prd_Colour> Prd_Colour { get; set; }
        public virtual DbSet<Prd_Details> Prd_Details { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<Order_Master> Order_Master { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without pluralization, each entity maps to a table named exactly like its class, so
            // Product reads table Product, not Products.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
