namespace BravoFen.Domains.Resturant
{
    /// <summary>
    /// One product row of a restaurant invoice.
    /// </summary>
    public class FactorRowRes : Entity<FactorRowRes>
    {
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public double Count { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public string Comment { get; set; }
    }
}
