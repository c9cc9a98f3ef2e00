/*
 * Checks ResturantService and the restaurant Parsian entities on a fresh db_Resturant catalog. It
 * covers menu tabs with their products, tables, comments, settings and receipt numbers, and a
 * restaurant sale whose rows and journal are read back with Database.Select.
 */
using BravoFen;
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Resturant;
using BravoFen.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("Parsian")]
    public class ResturantTests
    {
        public ResturantTests() => Parsian.NewCatalog("db_Resturant");

        [Fact]
        public async Task Menu_tabs_with_their_products()
        {
            var tabs = (await ResturantService.With().FetchTabs()).Response;
            // Each tab reads code:title:product codes. The pizza tab has code 200 and ParentId 2,
            // so it sits under the food tab.
            Assert.Equal(new[] { "1:نوشیدنی:101,102", "2:غذا:201", "200:پیتزا:202" }, tabs.Select(t => t.Code + ":" + t.Title + ":" + string.Join(",", t.Products.Select(p => p.Code))));
            Assert.Equal(2, tabs[2].ParentId);
        }

        [Fact]
        public async Task Tables_comments_setting_and_receipt_number()
        {
            var tables = (await ResturantService.With().FetchTables(1)).Response;
            Assert.Equal(new[] { "1:میز ۱:30", "2:میز ۲:0" }, tables.Select(t => t.Code + ":" + t.Title + ":" + t.ReserveTime));
            Assert.Equal(new[] { "بدون نمک", "تند" }, (await ResturantService.With().FetchComment()).Response.Select(c => c.Comment));
            var setting = (await ResturantService.With().FetchSetting()).Response;
            Assert.Equal(("0-2-10", "0-1-10", 10.0, 9.0, 1.0, true, 1000m), (setting.DefaultBankCode, setting.DefaultSanCode, setting.ServicePercent, setting.VatPerent, setting.TaxPercent, setting.CalcCoin, setting.CoinValue));
            // The first receipt number is 1. After the sale below stores receipt 7 it becomes 8,
            // so the next number follows the stored receipt number rather than a count of sales.
            Assert.Equal(1, (await ResturantService.With().GetNewFishNumber()).Response);

            Assert.Equal(new[] { "چای:101", "کباب:201" }, (await ParsianResHOTKey.With().GetResHOTKeis()).Select(k => k.BtnLabel + ":" + k.GoodsCode));
            Assert.Equal(new[] { 1, 2 }, (await ParsianRestComment.With().GetComments()).Select(c => c.Tag));
        }

        [Fact]
        public async Task Restaurant_sale_is_written_with_a_balanced_journal()
        {
            // The two rows come to 2×50000 + 250000 = 350000 before the head's discount, VAT, tax,
            // service and coin values.
            var head = new ResturantFactorHead
            {
                FactorCode = "1", FactorNumber = "12", FishNumber = "7", AccountCode = "1-1-30", TableNumber = "۲", Comment = "",
                CashCode = "0-1-10", CashValue = 300000, BankCode = "0-2-10", BankValue = 131000, VatCode = "0-1-50", VatPerFactor = 36000,
                TaxPerFactor = 4000, Service = 40000, Coin = 1000, DiscountPerFactor = 10000, StrhCode = 1, CDateTime = "1403/05/05 20:15",
                Rows = new List<FactorRowRes>
                {
                    new FactorRowRes { ProductCode = "101", Count = 2, Price = 50000 },
                    new FactorRowRes { ProductCode = "202", Count = 1, Price = 250000, Comment = "بدون قارچ" }
                }
            };
            var result = await ResturantService.With().InsertFactor(head);
            Assert.False(result.HasError, result.ErrorMessage);
            // As for ordinary sales, the response is factor number 2 and document number 3.
            Assert.Equal("2-3", result.Response);

            var rows = await new Database().Select("SELECT GoodsCode, F1, FactorComment FROM tbl_Factor WHERE Factor_Num = 2 AND TitleCode = 1 ORDER BY GoodsCode");
            Assert.Equal(2, rows.Rows.Count);
            // F1 keeps the receipt number "7". FactorComment turns table "۲" into "میز 2 ", with a
            // Latin digit and a trailing space.
            Assert.Equal("7", rows.Rows[0]["F1"]);
            Assert.Equal("میز 2 ", rows.Rows[0]["FactorComment"]);
            var journal = (await new Database().Select("SELECT SUM(Bed), SUM(Bes), COUNT(*) FROM tbl_Document WHERE Sanad_Num = 3")).Rows[0];
            // The debit and credit totals must be equal; here both are 872000 across 14 lines.
            Assert.Equal(new object[] { 872000.0, 872000.0, 14L }, journal.ItemArray);
            Assert.Equal(8, (await ResturantService.With().GetNewFishNumber()).Response);

            AccConstants.CurrentConnection.SoftwareName = "Local";
            Assert.Equal(2, (await ResturantService.With().InsertFactor(head)).Code);
        }
    }
}
