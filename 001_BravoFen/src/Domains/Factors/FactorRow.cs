/*
 * One invoice line as plain data: a product code and a double Count, with Price and Discount held
 * as decimal.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorRow : Entity<FactorRow>
    {
        public string HeadNumber { get; set; }
        public string ProductCode { get; set; }
        public double Count { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public string Comment { get; set; }
    }
}
