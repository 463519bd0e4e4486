/*
 * Carries one cart line: the product id, name, colour, image, size, unit price, quantity and bill
 * amount.
 */
namespace Lab_Asssignment._1.Models
{
    public class Cart
    {
        public int cart_prd_id { get; set; }
        public string cart_prd_name { get; set; }
        public string cart_prd_colour { get; set; }
        public string cart_prd_img { get; set; }
        public string cart_prd_size { get; set; }
        public float cart_prd_price { get; set; }
        public int cart_prd_qty { get; set; }
        public float cart_prd_bill { get; set; }
    }
}
