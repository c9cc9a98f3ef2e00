/*
 * Maps the six integer columns of tbl_AccSetting for TableEntity's SQL text, and any column left
 * at 0 is dropped from it.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_AccSetting : TableEntity<tbl_AccSetting>
    {
        public int DisSell_K { get; set; }
        public int DisSell_M { get; set; }
        public int DisSell_T { get; set; }
        public int Dealer_K { get; set; }
        public int Dealer_M { get; set; }
        public int Dealer_T { get; set; }
    }
}
