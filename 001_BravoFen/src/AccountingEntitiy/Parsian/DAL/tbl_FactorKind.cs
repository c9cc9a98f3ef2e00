/*
 * Columns of tbl_FactorKind. A Where.Code of 0 adds no filter, because zero columns are skipped.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_FactorKind : TableEntity<tbl_FactorKind>
    {
        public int Code { get; set; }
        public string CName { get; set; }
        public int IO { get; set; }
        public int FactorKind { get; set; }
    }
}
