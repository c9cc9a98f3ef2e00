namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// A restaurant table (tbl_ResTable); iTimer is its reserve time in minutes.
    /// </summary>
    public class ParsianTable : BaseEntity
    {
        public int Code { get; set; }
        public string CName { get; set; }
        public int iTimer { get; set; }
        public string Comment { get; set; }
    }
}
