/*
 * Builds a two-level category list in one query. Groups from tbl_GoodsGroup come in at Level 0
 * with Parent 0. Goods flagged HaveChild=1 come in at Level 1 as subcategories whose Parent is
 * their GroupCode. Rows map onto ParsianCategory by column name.
 */
using BravoFen.AccountingEntitiy.Parsian.DAL;
using BravoFen.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianCategory : tbl_GoodsGroup
    {
        public static ParsianCategory With()
        {
            return new ParsianCategory();
        }

        public long Parent { get; set; }
        public int Level { get; set; }
        public int ChieldCount { get; set; }
        public int ProductCount { get; set; }

        public async Task<List<ParsianCategory>> FetchList()
        {
            Database database = new Database();
            #region queries
            // For a group, ChieldCount counts its HaveChild goods, and ProductCount counts its
            // plain goods that have no ParentId. For a Level 1 row, ProductCount counts the goods
            // whose ParentId is that good's Code.
            var cmdTxt = "select Code,CName,IsService,Parent=0,Level=0,CPrinter,(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=1)as ChieldCount,(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=0 and isnull(ParentId,0)=0) as ProductCount  from tbl_GoodsGroup" +
                               " union select Code,CName,IsService = 0,Parent = GroupCode,Level=1,CPrinter='N',ChieldCount=0,(select count(code) from tbl_Goods as T where isnull(T.ParentId,0)=tbl_Goods.Code)as ProductCount from tbl_Goods where HaveChild = 1";
            #endregion

            var dt = await database.Select(cmdTxt);
            return ConvertDataTable<ParsianCategory>(dt);
        }
    }
}
