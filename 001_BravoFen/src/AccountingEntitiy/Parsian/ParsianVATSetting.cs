using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// The accounts that take a sale's VAT and duty.
    /// </summary>
    public class ParsianVATSetting : BaseEntity
    {
        public static ParsianVATSetting With()
        {
            return new ParsianVATSetting();
        }

        public int VATSale_K { get; set; }
        public int VATSale_M { get; set; }
        public int VATSale_T { get; set; }
        public int AvarezSale_K { get; set; }
        public int AvarezSale_M { get; set; }
        public int AvarezSale_T { get; set; }

        /// <summary>
        /// The id is ignored, as in ParsianAccSetting: the first settings row is read. An empty
        /// table throws on Rows[0].
        /// </summary>
        public async Task<ParsianVATSetting> Fetch(int id)
        {
            var dt = await new Database().Select("SELECT TOP 1 * FROM [tbl_VATSetting]");
            return GetItem<ParsianVATSetting>(dt.Rows[0]);
        }
    }
}
