/*
 * Describes one product with code, name, description and features. CPrice, CDiscount and APrice
 * are nullable doubles, so a missing price is null rather than 0, while Status is a bool.
 */
namespace ValmeDor.Shared.Models
{
  

    public class PAProducts  
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public double? CPrice { get; set; }
        public double? CDiscount { get; set; }
        public string Des { get; set; }
        public string Features { get; set; }
        public double? APrice { get; set; }
        public string Parent { get; set; }
        public string DefaultUsers { get; set; }
        public string Type { get; set; }
        public bool Status { get; set; }
        public string AccCode { get; set; }
    }
}
