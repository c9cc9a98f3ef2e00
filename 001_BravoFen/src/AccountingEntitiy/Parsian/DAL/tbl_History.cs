/*
 * Columns of tbl_History for TableEntity's SQL. HDate and HTime are strings, so they are written
 * as quoted N'...' literals, not as date values.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_History : TableEntity<tbl_History>
    {
        public int ID { get; set; }
        public int FactNum { get; set; }
        public int FactTitle { get; set; }
        public string HDate { get; set; }
        public string HTime { get; set; }
        public int UserID { get; set; }
        public int OperID { get; set; }
        public int DocNum { get; set; }
        public string Comment { get; set; }
    }
}
