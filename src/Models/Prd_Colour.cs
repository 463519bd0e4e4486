/*
 * Product colour entity, one row per product and colour, with its image.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lab_Asssignment._1.Models
{
    public class Prd_Colour
    {
        /// <summary>
        /// Column Order sets each part's position in the composite key, so Find takes (prd_ID,
        /// colour).
        /// </summary>
        [Key, Column(Order = 0)]
        public int prd_ID { get; set; }
        [Key, Column(Order = 1)]
        public string colour { get; set; }
        public string img_1 { get; set; }
    }
}
