/*
 * Factor header with every FactorHead property by name. It adds FishNumber, CustomerName,
 * UserIdCodeAcc, TableNumber, a Service amount, a Coin amount, and separate VatCode and TaxCode.
 * It also carries its own rows as a list of FactorRowRes.
 */
using BravoFen.Domains.Accounts;
using System.Collections.Generic;

namespace BravoFen.Domains.Resturant
{
    public class ResturantFactorHead : Entity<ResturantFactorHead>
    {
        public string FactorCode { get; set; }
        public string FactorNumber { get; set; }
        public string FishNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountTitle { get; set; }

        public string CustomerName { get; set; }
        public string UserIdCodeAcc { get; set; }
        public string DealerCode { get; set; }
        public decimal DealerValue { get; set; }
        public string CashCode { get; set; }
        public decimal CashValue { get; set; }
        public string BankCode { get; set; }
        public decimal BankValue { get; set; }
        public string DocumentNumber { get; set; }
        public int StrhCode { get; set; }
        public decimal Service { get; set; }
        public decimal DiscountPerProduct { get; set; }
        public decimal DiscountPerFactor { get; set; }
        public string VatCode { get; set; }
        public decimal VatPerProduct { get; set; }
        public decimal VatPerFactor { get; set; }

        public string TaxCode { get; set; }
        public decimal TaxPerProduct { get; set; }
        public decimal TaxPerFactor { get; set; }
        public decimal Coin { get; set; }
        public string Comment { get; set; }
        public string CDateTime { get; set; }
        public int Status { get; set; }

        public string TableNumber { get; set; }

        /// <summary>
        /// The rows travel with the header, so one object holds a whole factor.
        /// </summary>
        public List<FactorRowRes> Rows { get; set; }

    }
}
