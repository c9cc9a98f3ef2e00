/*
 * Columns of tbl_Factor, which TableEntity turns into SELECT and INSERT text. Only columns that
 * differ from their defaults are written: an ID, IO or IsHesab of 0 and a null string are left
 * out. Strings go in as N'...' literals with single quotes doubled, so a comment such as it's
 * becomes N'it''s'.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_Factor : TableEntity<tbl_Factor>
    {
        public int ID { get; set; }
        public int Factor_Num { get; set; }
        public int TitleCode { get; set; }
        public int Number { get; set; }
        public string Factor_Date { get; set; }
        public int Sanad_Num { get; set; }
        public int Acc_K { get; set; }
        public int Acc_M { get; set; }
        public int Acc_T { get; set; }
        public int Dealer_K { get; set; }
        public int Dealer_M { get; set; }
        public int Dealer_T { get; set; }
        public int DealerPercent { get; set; }
        public double Pocket { get; set; }
        public double Bed { get; set; }
        public double Discont { get; set; }
        public string TruckNum { get; set; }
        public int IsHesab { get; set; }
        public string SarResid_Date { get; set; }
        public int IO { get; set; }
        public int FactorKind { get; set; }
        public string FactorComment { get; set; }
        public long GoodsCode { get; set; }
        /// <summary>
        /// As a decimal, Tedad is written through IFormattable with the invariant culture, so 2.5
        /// stays 2.5.
        /// </summary>
        public decimal Tedad { get; set; }
        public double Price { get; set; }
        public double GoodsDiscont { get; set; }
        public int StrhCode { get; set; }
        public int StrhCodeDest { get; set; }
        public string GoodsComment { get; set; }
        public string F1 { get; set; }
        public string F3 { get; set; }
        public string F6 { get; set; }
        public string F7 { get; set; }
        public string F8 { get; set; }
        public string F10 { get; set; }
    }
}
