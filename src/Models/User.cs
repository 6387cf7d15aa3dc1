/*
 * Holds a user record with a numeric key, name and email.
 */
namespace RealEstate.Models
{
    public class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
