/*
 * Holds a report message tied to a property through PropertyId.
 */
namespace RealEstate.Models
{
    public class Report
    {
        public int Id { get; set; }
        public int PropertyId { get; set; }
        public string Message { get; set; }
    }
}
