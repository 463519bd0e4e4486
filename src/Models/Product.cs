/*
 * Product entity holding the name, gender, six description lines, style number, lace type and
 * fit/care text, and belonging to one category.
 */
using System.ComponentModel.DataAnnotations;

namespace Lab_Asssignment._1.Models
{
    public class Product
    {
        [Key]
        public int prd_ID { get; set; }
        public string prd_name { get; set; }
        public string gender { get; set; }
        public string des_1 { get; set; }
        public string des_2 { get; set; }
        public string des_3 { get; set; }
        public string des_4 { get; set; }
        public string des_5 { get; set; }
        public string des_6 { get; set; }
        public string style_no { get; set; }
        public string lace_type { get; set; }
        public string fit_care { get; set; }
        /// <summary>
        /// This is the foreign key behind Category by Entity Framework convention, because its name
        /// matches Category's primary key.
        /// </summary>
        public int ctgry_ID { get; set; }

        /// <summary>
        /// Virtual lets Entity Framework load the category lazily on first access.
        /// </summary>
        public virtual Category Category { get; set; }
    }
}
