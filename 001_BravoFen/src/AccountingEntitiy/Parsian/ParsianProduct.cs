/*
 * Loads every goods row that has no children as ParsianProduct objects, each carrying its group's
 * CPrinter value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianProduct : DAL.tbl_Goods
    {
        /// <summary>
        /// Filled from the subquery on tbl_GoodsGroup, not from a tbl_Goods column.
        /// </summary>
        public string CPrinter { get; set; }
        public static ParsianProduct With()
        {
            return new ParsianProduct();
        }

        /// <summary>
        /// Adds the CPrinter column to tbl_GoodsGroup first when it is missing, so the select below
        /// can name it. Any failure is logged and returns null rather than an empty list.
        /// </summary>
        public async Task<List<ParsianProduct>> FetchList()
        {
            try
            {
                Database db = new Database();

                #region شرط جاری --ایجادستون چاپگر در جدول گروه
                string sql = "if not exists (SELECT 1 FROM syscolumns WHERE name = 'CPrinter' AND id = OBJECT_ID('tbl_GoodsGroup')) begin alter table  tbl_GoodsGroup  add CPrinter nvarchar(255) end;";//ایجاد شرط برای ایجاد استون درشت جدول گروه کالا
                await db.ExecuteQuery(sql);
                #endregion
                // An item with ParentId above zero reports that value as its GroupCode. ISNULL
                // turns missing numbers into 0 and a missing barcode into an empty string.
                // IsActive is the bitwise complement of the stored flag.
                var SQL = @"SELECT [Code],CASE WHEN ParentId>0 THEN ParentId else GroupCode END as GroupCode,[CName],[CLatin],ISNULL([Barcode], '') as Barcode,[UnitName_1],
                [UnitName_2],[FaniNum],ISNULL([Equal], 0) as Equal,ISNULL(OrderPoint, 0) as OrderPoint,
                ISNULL([AvarezPercent], 0 ) as AvarezPercent,
                [Other],[Country],ISNULL([Price_1],0) as Price_1,ISNULL([Price_2],0) as Price_2,ISNULL([Price_3],0) as Price_3,ISNULL([Price_4],0) as Price_4,ISNULL([Price_5],0) as Price_5,ISNULL([ParentId],0) as ParentId,ISNULL(VATPercent,0) as VATPercent,ISNULL(DealerPercent,0) as DealerPercent,ISNULL(DiscontPer,0) as DiscontPer,~ISNULL([IsActive],0) as IsActive,ISNULL(Weight, 0 ) as Weight,
                (select CPrinter from tbl_GoodsGroup where tbl_GoodsGroup.Code=tbl_goods.GroupCode) as CPrinter
                FROM tbl_Goods where HaveChild=0 ";
                DataTable dt = await db.Select(SQL);
                return ConvertDataTable<ParsianProduct>(dt);
            }
            catch (Exception ex)
            {
                Tools.LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", "BravoFen");
                return null;
            }
        }
    }
}
