/*
 * Columns of tbl_ResHOTKey for TableEntity. GoodsCode, a long, is written as plain invariant
 * digits.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_ResHOTKey : TableEntity<tbl_ResHOTKey>
    {
        public int Tag { get; set; }
        public string BtnLabel { get; set; }
        public long GoodsCode { get; set; }
        public int imgIndex { get; set; }
    }
}
