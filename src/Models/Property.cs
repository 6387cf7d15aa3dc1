/*
 * Holds one property listing: a UserId link, location and contact text, type, size, and an
 * IsApproved value stored as a string rather than a bool.
 */
namespace RealEstate.Models
{
    public class Property
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Contact { get; set; }
        public string Type { get; set; }
        public string Size { get; set; }
        public string IsApproved { get; set; }
    }
}
