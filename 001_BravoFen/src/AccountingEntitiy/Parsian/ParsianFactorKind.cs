/*
 * Reads invoice kinds from tbl_FactorKind. Fetch selects one kind by code and aliases the [I/O]
 * column as IO so it can fill the IO property. It reads Rows[0], so an unknown code throws.
 * FetchList runs the base SearchSQL.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianFactorKind : DAL.tbl_FactorKind
    {
        public static ParsianFactorKind With()
        {
            return new ParsianFactorKind();
        }

        public async Task<ParsianFactorKind> Fetch(string titlecode)
        {
            Database db = new Database();
            Where.Code = System.Convert.ToInt32(titlecode);
            var sql = "SELECT  *,[I/O] as IO  FROM [tbl_FactorKind] WHERE [Code]=" + Where.Code;
            var result = await db.Select(sql);
            return GetItem<ParsianFactorKind>(result.Rows[0]);
        }

        public async Task<List<ParsianFactorKind>> FetchList()
        {
            Database db = new Database();
            var sql = SearchSQL();
            var result = await db.Select(sql);
            return ConvertDataTable<ParsianFactorKind>(result);
        }
    }
}
