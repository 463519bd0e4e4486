/*
 * Pairs a customer with an order header for a checkout view.
 */
using Lab_Asssignment._1.Models;

namespace Lab_Asssignment._1.ViewModel
{
    public class CheckoutModelView
    {
        public Customer customer { get; set; }
        public Order_Master orderMaster { get; set; }
    }
}
