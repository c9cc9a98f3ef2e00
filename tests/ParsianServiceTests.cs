/*
 * Calls the BravoFen services and Parsian entity classes on a fresh db_Company catalog and
 * compares their results with the seeded rows. This includes the exact rows a sale writes to
 * tbl_Factor and tbl_Document, which Rows reads back directly so that values, their types and
 * journal totals can be checked. Several facts end by setting SoftwareName to "Local", which makes
 * the services return error codes instead of data. The constructor restores the connection before
 * the next fact.
 */
using BravoFen;
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Factors;
using BravoFen.Model.Filters;
using BravoFen.Movadian.Services;
using BravoFen.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("Parsian")]
    public class ParsianServiceTests
    {
        /// <summary>
        /// Runs before every fact, so the invoice inserted in one fact never shifts another fact's
        /// numbers.
        /// </summary>
        public ParsianServiceTests() => Parsian.NewCatalog("db_Company");

        /// <summary>
        /// Returns each row as its ItemArray so that a whole row can be compared with an object
        /// array. Provider types matter here, such as long for COUNT and double for money columns.
        /// </summary>
        static async Task<List<object[]>> Rows(string sql)
        {
            var table = await new Database().Select(sql);
            return table.Rows.Cast<System.Data.DataRow>().Select(r => r.ItemArray).ToList();
        }

        [Fact]
        public async Task Contacts_by_phone_and_by_name_per_software()
        {
            var one = await ContactService.With().Fetch("09121234567");
            Assert.Equal("آقای احمدی", one.Response.Name);
            // The first part of an account code is tafsili and the last is kol, as HesabSplitter
            // shows below, so "1-1-30" means kol 30, moeen 1, tafsili 1.
            Assert.Equal("1-1-30", one.Response.AccountCode);
            Assert.Equal(6, (await ContactService.With().Fetch("0000")).Code);
            var list = await ContactService.With().FetchList("البرز");
            Assert.Equal("شرکت البرز", Assert.Single(list.Response).Name);
            Assert.Equal("کرج، بلوار جمهوری", list.Response[0].Address);

            AccConstants.CurrentConnection.SoftwareName = "Sokan";
            Assert.False((await ContactService.With().Fetch("09121234567")).HasError);
            // With this software name an empty search returns a null list rather than an empty
            // one.
            Assert.Null((await ContactService.With().FetchList("")).Response);
            AccConstants.CurrentConnection.SoftwareName = "Local";
            Assert.Equal(2, (await ContactService.With().Fetch("09121234567")).Code);
            Assert.Equal(2, (await ContactService.With().FetchList("")).Code);
        }

        [Fact]
        public async Task Products_storehouses_and_inventory()
        {
            var pizzas = (await ProductService.With().FetchList("پیتزا")).Response;
            var pizza = Assert.Single(pizzas);
            Assert.Equal("202", pizza.Code);
            Assert.Equal("200", pizza.Category);
            Assert.Equal(0, pizza.Active);
            var all = (await ProductService.With().FetchList("")).Response;
            // Without a filter all four products come back ordered by code, and a product with no
            // printer has a null PrinterName.
            Assert.Equal(new[] { "101", "102", "201", "202" }, all.Select(p => p.Code));
            Assert.Equal("چای", all[0].Name);
            Assert.Equal(1, all[0].Active);
            Assert.Equal("Bar", all[0].PrinterName);
            Assert.Null(all[2].PrinterName);

            var storehouses = (await ProductService.With().FetchStorehouse()).Response;
            // The first entry is the all-storehouses item, listed before the two seeded
            // storehouses.
            Assert.Equal(new[] { "کل انبارها", "انبار مرکزی", "انبار فروشگاه" }, storehouses.Select(s => s.Name));

            var everywhere = (await ProductService.With().FetchInventory()).Response;
            // Product 101 has 90 units, all in storehouse 1. Product 102 has 50, none of them in
            // storehouse 1, because restricting to "1" leaves it at 0.
            Assert.Equal(new[] { 90.0, 50, 0, 0 }, everywhere.Select(i => i.Value));
            var central = (await ProductService.With().FetchInventory("1")).Response;
            Assert.Equal(new[] { 90.0, 0, 0, 0 }, central.Select(i => i.Value));
            var drinks = (await ProductService.With().FetchInventory("0", "1", "102")).Response;
            Assert.Equal("قهوه", Assert.Single(drinks).Name);

            Assert.Equal(4, (await ProductService.With().Fetch("101")).Code);
            AccConstants.CurrentConnection.SoftwareName = "Local";
            Assert.Equal(2, (await ProductService.With().FetchStorehouse()).Code);
        }

        [Fact]
        public async Task Sale_invoice_is_written_with_a_balanced_journal_and_read_back()
        {
            // The next number for kind 1 starts at 2 and rises to 3 after the insert below.
            Assert.Equal(2, await FactorService.With().GetNewFactorNumber("1"));
            // Worked totals: the rows are 2×50000 + 300000 = 400000. Subtracting the 10000
            // discount and adding 27000 VAT and 3000 tax gives 420000. Paying 100000 cash and
            // 50000 bank leaves 270000, which is the Bed value and the FactorRemain expected
            // below.
            var head = new FactorHead
            {
                FactorCode = "1", FactorNumber = "77", AccountCode = "1-1-30", AccountTitle = "آقای احمدی",
                DealerCode = "1-2-30", DealerValue = 5000, CashCode = "0-1-10", CashValue = 100000, BankCode = "0-2-10", BankValue = 50000,
                StrhCode = 1, DiscountPerFactor = 10000, VatPerFactor = 27000, TaxPerFactor = 3000, Comment = "تست ۱۲", CDateTime = "1403/03/01 10:00"
            };
            var rows = new List<FactorRow>
            {
                new FactorRow { ProductCode = "101", Count = 2, Price = 50000, Comment = "ردیف ۱" },
                new FactorRow { ProductCode = "201", Count = 1, Price = 300000 }
            };
            var result = await FactorService.With().InsertFactor(head, rows);
            Assert.False(result.HasError, result.ErrorMessage);
            // The response joins the new factor number and the document number: invoice 2,
            // document 3.
            Assert.Equal("2-3", result.Response);

            var written = await Rows("SELECT GoodsCode, Tedad, IO, Number, Bed, TruckNum, F10, FactorComment, GoodsComment FROM tbl_Factor WHERE Factor_Num = 2 AND TitleCode = 1 ORDER BY GoodsCode");
            // Persian digits in comments are stored as Latin digits, so "۱۲" becomes "12", and the
            // head comment gets a prefix. IO is -1 for this sale kind, and Number keeps the
            // caller's 77.
            Assert.Equal(new object[] { 101L, 2.0, -1, 77, 270000.0, "30000", "0.2", "زیر بازار -تست 12", "ردیف 1" }, written[0]);
            Assert.Equal(201L, written[1][0]);
            Assert.Equal("", written[1][6]);

            var journal = await Rows("SELECT SUM(Bed), SUM(Bes), COUNT(*) FROM tbl_Document WHERE Sanad_Num = 3");
            // 535000 equals 400000 + 27000 + 3000 + 100000 cash + 5000 dealer. The 50000 bank
            // payment is booked separately in document 4.
            Assert.Equal(new object[] { 535000.0, 535000.0, 9L }, journal[0]);
            var bank = await Rows("SELECT KolCode, MoeenCode, Bed, Bes, Factor_Num FROM tbl_Document WHERE Sanad_Num = 4 ORDER BY Bed DESC");
            // Document 4 debits kol 10, moeen 2 (bank code "0-2-10") and credits kol 30, moeen 1
            // (the customer) with 50000. Factor_Num is 0 on both lines.
            Assert.Equal(new object[] { 10, 2, 50000.0, 0.0, 0 }, bank[0]);
            Assert.Equal(new object[] { 30, 1, 0.0, 50000.0, 0 }, bank[1]);
            Assert.Equal(new object[] { 2, 1, 4 }, (await Rows("SELECT * FROM tbl_FactorField"))[0]);

            // Fetching by the caller's number 77 returns the internal factor number "2".
            var fetched = await FactorService.With().Fetch("77", "1");
            Assert.Equal("2", fetched.Response.FactorNumber);
            Assert.Equal("1-1-30", fetched.Response.AccountTitle);
            var filter = new FactorHeadParameters { From = 2, To = 2, FactorCode = 1, StartDate = "" };
            Assert.Equal(2, (await FactorService.With().FetchList(filter)).Response.Count);
            Assert.Equal(270000m, (await MovadianService.With().FetchList(filter)).Response[0].FactorRemain);
            Assert.Equal(270000m, (await MovadianService.With().FetchListWithItems(filter)).Response[0].FactorRemain);
            Assert.Equal(new[] { "101", "201" }, (await FactorService.With().FetchRows(filter)).Select(r => r.ProductCode));
            Assert.Equal(3, await FactorService.With().GetNewFactorNumber("1"));
        }

        [Fact]
        public async Task Sale_without_a_known_kind_is_refused_and_writes_nothing()
        {
            // Kind "9" is not known, so the insert fails and tbl_Factor keeps its 3 seeded rows.
            var head = new FactorHead { FactorCode = "9", FactorNumber = "1", AccountCode = "1-1-30", Comment = "", CDateTime = "1403/03/01" };
            var result = await FactorService.With().InsertFactor(head, new List<FactorRow> { new FactorRow { ProductCode = "101", Count = 1, Price = 1 } });
            Assert.True(result.HasError);
            Assert.Equal(3L, (await Rows("SELECT COUNT(*) FROM tbl_Factor"))[0][0]);
            AccConstants.CurrentConnection.SoftwareName = "Local";
            // Under "Local" InsertFactor answers Code 101 and GetNewFactorNumber returns -1,
            // unlike the Code 2 returned by the other services.
            Assert.Equal(101, (await FactorService.With().InsertFactor(head, new List<FactorRow>())).Code);
            Assert.Equal(-1, await FactorService.With().GetNewFactorNumber("1"));
        }

        [Fact]
        public async Task Tax_memory_invoice_lists()
        {
            var sale = (await MovadianService.With().Fetch("1", "1")).Response;
            Assert.Equal("1-1-30", sale.AccountCode);
            Assert.Equal("آقای احمدی", sale.AccountName);
            Assert.Equal(500000m, sale.Total);
            // 45000 is 9% of the 500000 total.
            Assert.Equal(45000m, sale.TaxValue);
            Assert.Equal(2, sale.DocumentNumber);
            Assert.Equal("411111111111", sale.EconomicCode);
            Assert.Equal(6, (await MovadianService.With().Fetch("5", "1")).Code);

            var service = MovadianService.With();
            Assert.Equal(2, (await service.FetchList(new FactorHeadParameters { From = 1, To = 1, StartDate = "" })).Response.Count);
            var inDates = (await service.FetchList(new FactorHeadParameters { From = 1, To = 0, StartDate = "1403/02/01", EndDate = "1403/02/31" })).Response;
            Assert.Equal(1, Assert.Single(inDates).TitleCode);
            var legal = (await service.FetchList(new FactorHeadParameters { From = 1, To = 0, StartDate = "", AccountType = 2 })).Response;
            Assert.Equal(2, Assert.Single(legal).TitleCode);

            var items = (await service.FetchListWithItems(new FactorHeadParameters { From = 1, To = 1, FactorCode = 2, StartDate = "" })).Response;
            // The first expected name is spelled with an Arabic yeh, unlike the product list
            // above. The comparison is on exact characters.
            Assert.Equal(new[] { "چاي", "قهوه" }, items.Select(i => i.ProductName));
            Assert.Equal(360000m, items[0].TaxRowValue);
            var rows = (await service.FetchRows(1, 2)).Response;
            Assert.Equal(new[] { 100m, 50m }, rows.Select(r => r.Count));
            Assert.Equal("1", rows[0].UnitCode);

            AccConstants.CurrentConnection.SoftwareName = "Local";
            Assert.Equal(2, (await service.FetchRows(1, 2)).Code);
        }

        [Fact]
        public async Task Accounts_and_entity_reads()
        {
            var account = ParsianAccount.With();
            // The double dash is read as a minus sign, so "5--3-1" gives tafsili 5, moeen -3 and
            // kol 1.
            var split = account.HesabSplitter("5--3-1");
            Assert.Equal((5, -3, 1), (split.TafsiliCode, split.MoeenCode, split.KolCode));
            Assert.Equal("0-1-10", await account.GetAccountCode(ParsianAccount.Cash));
            Assert.Equal("0-1-50", await account.GetAccountCode(ParsianAccount.Maliat));
            Assert.True(await account.CheckHesab("1-1-30"));
            Assert.False(await account.CheckHesab("9-9-99"));
            // The integer arguments (30, 1, 1) reach the account written "1-1-30".
            var ahmadi = await account.GetHesabByHcode(30, 1, 1);
            Assert.Equal(("آقای احمدی", 545000.0, 5000000.0), (ahmadi.HesabName, ahmadi.Remain, ahmadi.MaxCredit));
            // An unknown code returns a placeholder name instead of null.
            Assert.Equal("حساب نامشخص", (await account.GetHesabByHcode("7-7-77")).HesabName);
            var found = Assert.Single(await account.FetchList("احمد"));
            Assert.Equal(("09121234567", "1"), (found.Mobile, found.AccountType));

            var categories = await ParsianCategory.With().FetchList();
            // Each entry reads name:parent:child count:product count. The pizza category has
            // parent 2, which is why the food category counts one child.
            Assert.Equal(new[] { "نوشیدنی:0:0:2", "غذا:0:1:1", "پیتزا:2:0:1" }, categories.Select(c => c.CName + ":" + c.Parent + ":" + c.ChieldCount + ":" + c.ProductCount));
            Assert.Equal(new[] { "Bar", null, "N" }, categories.Select(c => c.CPrinter));
            var cells = new System.Data.DataTable();
            cells.Columns.Add("Parent", typeof(long));
            cells.Columns.Add("lvl", typeof(long));
            cells.Rows.Add(2L, System.DBNull.Value);
            // GetItem maps columns to properties by name: the long Parent becomes 2, and DBNull
            // becomes a null int?.
            var node = account.GetItem<CyviTec.Model.LocateView>(cells.Rows[0]);
            Assert.Equal((2, (int?)null), (node.Parent, node.lvl));
            Assert.Equal(new[] { "فاکتور فروش", "فاکتور خرید" }, (await ParsianFactorKind.With().FetchList()).Select(k => k.CName));
            Assert.Equal(1, (await ParsianFactorKind.With().Fetch("2")).IO);
            var history = await ParsianHistory.with().GetHistory(1, 1);
            Assert.Equal(("ثبت فاکتور", 2), (history.Comment, history.DocNum));
            Assert.Equal(61, (await ParsianAccSetting.With().Fetch(0)).Response.DisSell_K);
            Assert.True(await new Database().ExecuteQuery("DELETE FROM tbl_Document"));
            // After tbl_Document is emptied, the next document number is still 2, so it does not
            // restart at 1.
            Assert.Equal(2, await ParsianDocument.With().GetNewDocumentNumber());
        }
    }
}
