/*
 * Columns of tbl_RestComment, Tag and CName, for TableEntity's SQL text.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_RestComment : TableEntity<tbl_RestComment>
    {
        public int Tag { get; set; }
        public string CName { get; set; }
    }
}
