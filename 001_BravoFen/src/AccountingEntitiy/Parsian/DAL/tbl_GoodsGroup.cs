/*
 * Columns of tbl_GoodsGroup, which feed TableEntity's SELECT and INSERT text.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_GoodsGroup : TableEntity<tbl_GoodsGroup>
    {
        public long Code { get; set; }
        public string CName { get; set; }
        public string CPrinter { get; set; }
    }
}
