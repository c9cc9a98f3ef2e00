/*
 * A code and name with a double Value, plus an explicit public parameterless constructor.
 */
namespace BravoFen.Domains.Products
{
    public class Inventory : Entity<Inventory>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public double Value { get; set; }
        public Inventory()
        {
        }
    }
}
