/*
 * Holds one goods item as plain properties: Code, GroupCode, CName, UnitName_1, OrderPoint,
 * FaniNum, BarCode and Mojody. With only returns a new empty instance.
 */
namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianInventory : BaseEntity
    {
        public static ParsianInventory With()
        {
            return new ParsianInventory();
        }

        public long Code { get; set; }
        public long GroupCode { get; set; }
        public string CName { get; set; }
        public string UnitName_1 { get; set; }
        public long OrderPoint { get; set; }
        public string FaniNum { get; set; }
        public string BarCode { get; set; }
        public double Mojody { get; set; }
    }
}
