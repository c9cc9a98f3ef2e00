/*
 * Columns of tbl_Goods for TableEntity's SQL text. Prices and percents of 0 are skipped, and the
 * others are written with the invariant culture.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_Goods : TableEntity<tbl_Goods>
    {
        public long Code { get; set; }
        public long GroupCode { get; set; }
        public string CName { get; set; }
        public string CLatin { get; set; }
        public string Barcode { get; set; }
        public string UnitName_1 { get; set; }
        public string UnitName_2 { get; set; }
        public double Equal { get; set; }
        public double AvarezPercent { get; set; }
        public string Other { get; set; }
        public string Country { get; set; }
        public double Price_1 { get; set; }
        public double Price_2 { get; set; }
        public double Price_3 { get; set; }
        public double Price_4 { get; set; }
        public double Price_5 { get; set; }
        public double VATPercent { get; set; }
        public double DiscontPer { get; set; }
        /// <summary>
        /// False is the bool default, so IsActive is only ever written or filtered as 1. A search
        /// through Where can match IsActive=1 but never IsActive=0.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
