/*
 * Customer account entity keyed by cust_ID, storing email, password and address.
 */
using System.ComponentModel.DataAnnotations;

namespace Lab_Asssignment._1.Models
{
    public class Customer
    {
        [Key]
        public int cust_ID { get; set; }
        public string email { get; set; }
        public string pass { get; set; }
        public string c_address { get; set; }
    }
}
