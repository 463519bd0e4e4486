/*
 * Product category entity, with ctgry_ID as its primary key.
 */
using System.ComponentModel.DataAnnotations;

namespace Lab_Asssignment._1.Models
{
    public class Category
    {
        [Key]
        public int ctgry_ID { get; set; }
        public string ctgry_name { get; set; }
    }
}
