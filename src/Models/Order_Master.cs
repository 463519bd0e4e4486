/*
 * Order header entity that links a customer, a delivery address and a payment id.
 */
using System.ComponentModel.DataAnnotations;

namespace Lab_Asssignment._1.Models
{
    public class Order_Master
    {
        [Key]
        public int order_ID { get; set; }
        /// <summary>
        /// By Entity Framework convention this is the foreign key behind Customer, because its name
        /// matches Customer's key.
        /// </summary>
        public int cust_ID { get; set; }
        public string d_address { get; set; }
        public int pay_ID { get; set; }

        public virtual Customer Customer { get; set; }
    }
}
