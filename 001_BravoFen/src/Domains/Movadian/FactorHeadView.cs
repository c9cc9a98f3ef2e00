/*
 * Flat read model of a factor header with account and contact fields. Unlike FactorHead, it is not
 * an Entity, so it has no ID, and FactorNumber and DocumentNumber are ints rather than strings.
 * TitleCode and FactorNumber form the same pair that FactorRowView carries.
 */
namespace BravoFen.Domains.Movadian
{
    public class FactorHeadView
    {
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
    }
}
