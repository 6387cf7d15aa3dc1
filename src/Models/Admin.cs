/*
 * Holds an administrator record with its numeric key, email and Pass value.
 */
namespace RealEstate.Models
{
    public class Admin
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Pass { get; set; }
    }
}
