/*
 * Columns of tbl_Document for TableEntity's SQL text. Bed, Bes and Remain go out with invariant
 * formatting, so 1500.5 keeps its dot in any culture. Zero values are dropped.
 */
namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    public class tbl_Document : TableEntity<tbl_Document>
    {
        public int ID { get; set; }
        public int Sanad_Num { get; set; }
        public string SanadDate { get; set; }
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public int TafsiliCode { get; set; }
        public string Comment { get; set; }
        public double Bed { get; set; }
        public double Bes { get; set; }
        public int Factor_Num { get; set; }
        public double Remain { get; set; }
    }
}
