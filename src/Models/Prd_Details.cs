/*
 * Per-size stock entity: each row is one product, colour and size, with its weight, quantity and
 * current price.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lab_Asssignment._1.Models
{
    public class Prd_Details
    {
        /// <summary>
        /// Three-part key in this order, so Find takes (prd_ID, colour, size), for example (3,
        /// "Red", 9.5).
        /// </summary>
        [Key, Column(Order = 0)]
        public int prd_ID { get; set; }
        [Key, Column(Order = 1)]
        public string colour { get; set; }
        [Key, Column(Order = 2)]
        public double size { get; set; }
        public double w8 { get; set; }
        public int qty { get; set; }
        public double price_current { get; set; }

        /// <summary>
        /// Virtual lets Entity Framework lazy-load the matching colour row and product.
        /// </summary>
        public virtual Prd_Colour Prd_Colour { get; set; }
        public virtual Product Product { get; set; }
    }
}
