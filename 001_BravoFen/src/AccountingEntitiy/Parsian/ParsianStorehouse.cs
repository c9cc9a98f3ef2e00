using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// Storehouses and the stock in them.
    /// </summary>
    public class ParsianStorehouse : BaseEntity
    {
        public int Code { get; set; }
        public string CName { get; set; }
        public string Comment { get; set; }
        public int Kind { get; set; }

        public async Task<List<ParsianStorehouse>> FetchList()
        {
            var dt = await new Database().Select("SELECT [Code],[CName],[Comment],[Kind] FROM [tbl_Storehouse] ORDER BY [Code]");
            return ConvertDataTable<ParsianStorehouse>(dt);
        }

        /// <summary>
        /// Stock of each leaf product: the invoice rows' counts signed by their kind's I/O. A
        /// storehouse code of "0" means all storehouses; an empty category or product code means
        /// all of them.
        /// </summary>
        public async Task<List<ParsianInventory>> FetchInventory(string storehouseCode, string categoryCode, string productCode)
        {
            var sql = @"SELECT G.[Code],G.[GroupCode],G.[CName],G.[UnitName_1],ISNULL(G.[OrderPoint],0) as OrderPoint,G.[FaniNum],ISNULL(G.[Barcode],'') as BarCode,
                ISNULL((SELECT SUM(F.[Tedad]*F.[IO]) FROM tbl_Factor F WHERE F.[GoodsCode]=G.[Code] AND (?='0' OR F.[StrhCode]=?)),0) as Mojody
                FROM tbl_Goods G WHERE G.[HaveChild]=0 AND (?='' OR G.[GroupCode]=?) AND (?='' OR G.[Code]=?) ORDER BY G.[Code]";
            var dt = await new Database().Select(sql, storehouseCode, storehouseCode, categoryCode, categoryCode, productCode, productCode);
            return ConvertDataTable<ParsianInventory>(dt);
        }
    }
}
