/*
 * Reads the restaurant's menu, hall tables, settings and comments from the Parsian database and
 * writes one sale. Reads use a fresh Database with positional parameters or the Parsian helpers'
 * With() factories, and mappers turn the rows into domain types. InsertFactor gathers every
 * invoice row's Insert() text and then the journal text into one string, and sends it in a single
 * ExecuteQuery. Nothing reaches the database unless the whole text was built without an exception.
 */
using BravoFen.Domains.Resturant;
using BravoFen.Mapper;
using BravoFen.Model;
using BravoFen.Tools;
using CyviTec.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    /// <summary>
    /// The restaurant's menu, tables, settings and sales over the Parsian tables.
    /// </summary>
    public class ParsianResturant : BaseEntity
    {
        /// <summary>
        /// One tab per group and per parent product, each with its leaf products.
        /// </summary>
        public async Task<List<ResturantCategoryTab>> FetchCategoryTab()
        {
            // Categories come first. Products are fetched and mapped once below, and each tab then
            // filters that whole list by comparing a product's Category with the category's
            // Code.ToString().
            var categories = await ParsianCategory.With().FetchList();
            var products = ProductMapper.With().MapList(await ParsianProduct.With().FetchList());
            // The explicit (int) cast needs Parent to be numeric. Des is always empty.
            return categories.Select(c => new ResturantCategoryTab
            {
                Code = c.Code.ToString(),
                ParentId = (int)c.Parent,
                Title = StringUtils.SafeFarsiStr(c.CName),
                Des = "",
                Products = products.Where(p => p.Category == c.Code.ToString()).ToList()
            }).ToList();
        }

        /// <summary>
        /// The tables of one hall.
        /// </summary>
        public async Task<List<ResturantTable>> FetchTables(int code)
        {
            // The hall code fills the single ? parameter. ISNULL turns a missing iTimer into 0
            // before it reaches ParsianTable's int property.
            var dt = await new Database().Select("SELECT [Code],[CName],ISNULL([iTimer],0) as iTimer,[Comment] FROM [tbl_ResTable] WHERE [Hall]=? ORDER BY [Code]", code);
            return ResturantMapper.With().MapTableList(ConvertDataTable<ParsianTable>(dt));
        }

        /// <summary>
        /// The restaurant settings as name and value rows.
        /// </summary>
        public async Task<List<KeyValue>> FetchResturantSetting()
        {
            // Each row becomes a KeyValue keyed by the setting name. Convert.ToString turns a
            // DBNull value into an empty string.
            var dt = await new Database().Select("SELECT [SName],[SValue] FROM [tbl_ResSetting]");
            return dt.Rows.Cast<System.Data.DataRow>().Select(r => new KeyValue(Convert.ToString(r["SName"]), Convert.ToString(r["SValue"]))).ToList();
        }

        public async Task<List<ParsianRestComment>> FetchRestComments()
        {
            return await ParsianRestComment.With().GetComments();
        }

        /// <summary>
        /// The highest receipt (fish) number so far plus one; -1 on failure.
        /// </summary>
        public async Task<int> GetNewFishNumber()
        {
            // F1 holds the receipt number as text, and the CAST makes MAX numeric, so F1 values 9
            // and 12 give 13 rather than a text comparison. ISNULL gives 1 on an empty table. A
            // failed Select returns an empty table, which yields -1.
            var dt = await new Database().Select("SELECT ISNULL(MAX(CAST([F1] AS int)),0)+1 AS NewNum FROM [tbl_Factor]");
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["NewNum"]) : -1;
        }

        /// <summary>
        /// Writes the sale (one tbl_Factor row a product row) and its journal in one batch and
        /// answers "factorNumber-documentNumber".
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(ResturantFactorHead head)
        {
            var query = "";
            var factors = new List<ParsianFactor>();
            try
            {
                // HesabSplitter breaks each account code into the kol, moeen and tafsili parts
                // used for the Acc_ columns and F6 to F8.
                var hesab = ParsianAccount.With().HesabSplitter(head.AccountCode);
                var bank = ParsianAccount.With().HesabSplitter(head.BankCode);
                var kind = await ParsianFactorKind.With().Fetch(head.FactorCode);
                // Both numbers are fetched once, before the loop, so every row and the journal
                // share them. A negative value means the fetch failed, and the throw sends control
                // to the catch below.
                int factorNum = await ParsianFactor.With().GetNewFactorNum(head.FactorCode);
                int documentNum = await ParsianDocument.With().GetNewDocumentNumber();
                if (factorNum < 0 || documentNum < 0)
                    throw new Exception("شماره فاکتور یا سند جدید دریافت نشد");
                foreach (var row in head.Rows)
                {
                    var factor = new ParsianFactor
                    {
                        Factor_Num = factorNum,
                        Sanad_Num = documentNum,
                        TitleCode = kind.Code,
                        IO = kind.IO,
                        FactorKind = kind.FactorKind,
                        Number = Convert.ToInt32(head.FactorNumber),
                        F1 = head.FishNumber,
                        Factor_Date = head.CDateTime.Substring(0, 10),
                        Acc_K = hesab.KolCode,
                        Acc_M = hesab.MoeenCode,
                        Acc_T = hesab.TafsiliCode,
                        IsHesab = 1,
                        FactorComment = ("میز " + head.TableNumber + " " + head.Comment).NormalizePersianNumber(),
                        Discont = Convert.ToDouble(head.DiscountPerFactor + head.DiscountPerProduct),
                        DealerPercent = Convert.ToInt32(head.Service),
                        TruckNum = (head.VatPerFactor + head.VatPerProduct + head.TaxPerFactor + head.TaxPerProduct).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        Pocket = Convert.ToDouble(head.CashValue),
                        F3 = head.BankValue.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        F6 = bank.KolCode.ToString(),
                        F7 = bank.MoeenCode.ToString(),
                        F8 = bank.TafsiliCode.ToString(),
                        StrhCode = head.StrhCode,
                        GoodsCode = Convert.ToInt64(row.ProductCode),
                        Tedad = Convert.ToDecimal(row.Count),
                        Price = Convert.ToDouble(row.Price),
                        GoodsDiscont = Convert.ToDouble(row.Discount),
                        GoodsComment = row.Comment.NormalizePersianNumber()
                    };
                    factors.Add(factor);
                    // The trailing newline keeps each row's INSERT separate within the single
                    // batch string.
                    query += factor.Insert() + "\n";
                }
                // The journal is built from the same factor objects, so it carries their factor
                // and document numbers. "N" means it could not be built, and the sale is then not
                // written at all.
                var documents = await ParsianDocument.With().InsertDocumentFactorForoshResturant(factors, head.Coin, head.CashCode, head.BankCode, head.VatCode);
                if (documents == "N")
                    return new ResponseAcc<string>(0, true, "خطایی در حین پردازش اطلاعات رخ داده است ،یه بخش گزارشات خطا را بررسی کنید");
                query += documents;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "خطایی در حین ساخت کوئری فاکتور رستوران رخ داده است", "BravoFen");
                return new ResponseAcc<string>(0, true, "خطایی در حین پردازش اطلاعات رخ داده است ،یه بخش گزارشات خطا را بررسی کنید");
            }
            // Execution happens only after the full text is built. The answer uses the first row's
            // numbers: factor 154 with document 88 gives "154-88".
            var db = new Database();
            if (await db.ExecuteQuery(query))
                return new ResponseAcc<string>(factors[0].Factor_Num + "-" + factors[0].Sanad_Num);
            // The reason for the failure stays in db.HasError.
            return new ResponseAcc<string>(0, true, "خطایی در حین ثبت اطلاعات رخ داده است ،به بخش گزارشات خطا را بررسی کنید");
        }
    }
}
