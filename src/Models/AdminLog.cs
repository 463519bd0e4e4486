/*
 * Holds the admin name and password entered on a login form.
 */
namespace Lab_Asssignment._1.Models
{
    public class AdminLog
    {
        public string adminname { get; set; }
        public string password { get; set; }
    }
}
