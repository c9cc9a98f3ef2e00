/*
 * Reads contact rows from tbl_Telephone through BaseEntity's ConvertDataTable and GetItem: either
 * all rows, or the first row whose mobile or telephone matches. Both queries share one column
 * list, so they fill the same ten properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// Contact details of an account (tbl_Telephone).
    /// </summary>
    public class ParsiantTelephone : BaseEntity
    {
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public int TafsiliCode { get; set; }
        public string CName { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string CodeEco { get; set; }
        public string CodeNat { get; set; }
        public string CodePost { get; set; }

        private const string SelectSql = "SELECT [KolCode],[MoeenCode],[TafsiliCode],[CName],[Mobile],[Tel],[Address],[CodeEco],[CodeNat],[CodePost] FROM [tbl_Telephone]";

        /// <summary>
        /// The contact whose mobile or telephone number is the query, or null.
        /// </summary>
        public async Task<ParsiantTelephone> FindTelephone(string query)
        {
            // The query is passed twice because each ? takes its own positional value. When
            // several rows match, only the first row returned is used.
            var dt = await new Database().Select(SelectSql + " WHERE [Mobile]=? OR [Tel]=?", query, query);
            // A failed Select also yields an empty table, so a query error looks the same as no
            // match.
            return dt.Rows.Count > 0 ? GetItem<ParsiantTelephone>(dt.Rows[0]) : null;
        }

        public async Task<List<ParsiantTelephone>> FetchList()
        {
            return ConvertDataTable<ParsiantTelephone>(await new Database().Select(SelectSql));
        }
    }
}
