/*
 * One product line of a factor: quantity, price, unit, discount and tax for the row. Its
 * FactorNumber and TitleCode match the same pair on FactorHeadView.
 */
namespace BravoFen.Domains.Movadian
{
    public class FactorRowView
    {
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public int FactorNumber { get; set; }
        public int TitleCode { get; set; }
        public decimal Count { get; set; }
        public decimal Price { get; set; }
        public string RowComment { get; set; }
        public string UnitName { get; set; }
        public double Equal { get; set; }
        public decimal RowDiscont { get; set; }
        public string IranCode { get; set; }
        public decimal TaxRowPercent { get; set; }
        public decimal TaxRowValue { get; set; }
        public string UnitCode { get; set; }
    }
}
