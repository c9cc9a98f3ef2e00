/*
 * Header data for a factor. It holds the account, plus dealer, cash and bank entries, each as a
 * code with an amount. Discount, VAT and tax are each held both per product and per factor. Codes,
 * numbers and CDateTime are kept as strings.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorHead : Entity<FactorHead>
    {
        public string FactorCode { get; set; }
        public string FactorNumber { get; set; }
        //account
        public string AccountCode { get; set; }
        public string AccountTitle { get; set; }

        public string DealerCode { get; set; }
        public decimal DealerValue { get; set; }
        public string CashCode { get; set; }
        public decimal CashValue { get; set; }
        public string BankCode { get; set; }
        public decimal BankValue { get; set; }
        public string DocumentNumber { get; set; }
        public int StrhCode { get; set; }
        public decimal DiscountPerProduct { get; set; }
        public decimal DiscountPerFactor { get; set; }
        public decimal VatPerProduct { get; set; }
        public decimal VatPerFactor { get; set; }
        public decimal TaxPerProduct { get; set; }
        public decimal TaxPerFactor { get; set; }
        public string Comment { get; set; }
        public string CDateTime { get; set; }
        public int Status { get; set; }
    }
}
