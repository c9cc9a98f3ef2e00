/*
 * One flat record joining header fields with row fields. The head part repeats every
 * FactorHeadView property. The row part repeats every FactorRowView property except FactorNumber
 * and TitleCode, which appear once in the head part.
 */
namespace BravoFen.Domains.Movadian
{
    public class FactorItemView
    {
        //head part
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public int TitleCode { get; set; }
        public int FactorNumber { get; set; }
        public string FactorDate { get; set; }
        public int DocumentNumber { get; set; }
        public string FactorComment { get; set; }
        public decimal Total { get; set; }
        public decimal FactorDiscount { get; set; }
        public decimal AccountRemain { get; set; }
        public decimal TaxValue { get; set; }
        public decimal FactorRemain { get; set; }
        public decimal CashValue { get; set; }
        public decimal BankValue { get; set; }
        public string EconomicCode { get; set; }
        public string NationalCode { get; set; }
        public string PostalCode { get; set; }
        public string AccountType { get; set; }
        /// <summary>
        /// The row part starts here. Equal is a double, while the other row amounts are decimal.
        /// </summary>
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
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
