/*
 * Exercises DatabaseService against a freshly created catalog: Init builds the shared connection,
 * TestConnect checks it in three forms, and query failures come back inside the result instead of
 * as exceptions. The constructor runs before every fact, so each fact starts from a new
 * db_Services catalog and the default software name set by Parsian.NewCatalog. Facts that change
 * AccConstants.CurrentConnection rely on that reset.
 */
using BravoFen;
using BravoFen.Model;
using BravoFen.Services;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Joins the non-parallel "Parsian" collection because Init and SoftwareName change
    /// process-wide state that the other database facts also use.
    /// </summary>
    [Collection("Parsian")]
    public class DatabaseServiceTests
    {
        public DatabaseServiceTests() => Parsian.NewCatalog("db_Services");

        [Fact]
        public async Task Init_and_test_connection_in_three_forms()
        {
            // NewCatalog passes an empty user and password, and for that case the built string
            // uses integrated security.
            Assert.Equal("Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db_Services;Integrated Security=SSPI", AccConstants.CurrentConnection.AbslouteConnection);
            Assert.True(await DatabaseService.With().TestConnect());
            Assert.True(await DatabaseService.With().TestConnect(AccConstants.CurrentConnection.AbslouteConnection));
            Assert.True(await DatabaseService.With().TestConnect(Parsian.Server, "db_Services", "sa", "secret", "Parsian"));
            // A missing catalog yields false rather than an exception.
            Assert.False(await DatabaseService.With().TestConnect(Parsian.Server, "db_Missing", "", "", "Parsian"));

            // Init replaces the shared connection, so each following parameterless TestConnect
            // uses the new server and catalog values.
            DatabaseService.Init(Parsian.Server, "db_Missing", "", "", "Parsian");
            Assert.False(await DatabaseService.With().TestConnect());
            DatabaseService.Init(Parsian.Server, "", "", "", "Parsian");
            Assert.False(await DatabaseService.With().TestConnect());
            DatabaseService.Init("", "db_Services", "", "", "Parsian");
            Assert.False(await DatabaseService.With().TestConnect());
        }

        [Fact]
        public async Task Run_and_execute_queries_with_errors_in_the_response()
        {
            var service = DatabaseService.With(AccConstants.CurrentConnection.AbslouteConnection);
            var table = await service.RunQuery("SELECT TOP 1 CName FROM tbl_Storehouse ORDER BY Code DESC");
            Assert.False(table.HasError, table.ErrorMessage);
            Assert.Equal(1, table.Response.Rows.Count);
            Assert.Equal("انبار فروشگاه", table.Response.Rows[0][0]);

            var done = await service.ExecuteQuery("UPDATE tbl_Storehouse SET Comment = N'بازسازی' WHERE Code = 1");
            Assert.True(done.Response);
            Assert.Equal("بازسازی", (await service.RunQuery("SELECT Comment FROM tbl_Storehouse WHERE Code = 1")).Response.Rows[0][0]);

            var bad = await service.RunQuery("SELECT * FROM tbl_Nothing");
            Assert.True(bad.HasError);
            // A query error sets HasError with Code 0 and puts the provider message, which names
            // the table, into ErrorMessage.
            Assert.Equal(0, bad.Code);
            Assert.Contains("tbl_Nothing", bad.ErrorMessage);
            var badExec = await service.ExecuteQuery("DELETE FROM tbl_Nothing");
            Assert.True(badExec.HasError);
            Assert.False(badExec.Response);

            AccConstants.CurrentConnection.SoftwareName = "Local";
            // The service was bound to an explicit string before this change, yet both calls still
            // return Code 2. The software name is therefore read from the shared connection at
            // call time.
            Assert.Equal(2, (await service.RunQuery("SELECT 1")).Code);
            Assert.Equal(2, (await service.ExecuteQuery("SELECT 1")).Code);
        }

        [Fact]
        public async Task Sokan_connection_reaches_the_catalog_through_SqlClient()
        {
            DatabaseService.Init(Parsian.Server, "db_Services", "", "", "Sokan");
            var table = await DatabaseService.With().RunQuery("SELECT CName FROM tbl_Storehouse ORDER BY Code");
            // With this software name the same catalog returns both storehouses in Code order.
            Assert.Equal(new object[] { "انبار مرکزی", "انبار فروشگاه" }, table.Response.Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.True(await DatabaseService.With().TestConnect(Parsian.Server, "db_Services", "", "", "Sokan"));
            Assert.Contains("tbl_Nothing", (await DatabaseService.With().RunQuery("SELECT * FROM tbl_Nothing")).ErrorMessage);
            Assert.True((await DatabaseService.With().ExecuteQuery("DELETE FROM tbl_Nothing")).HasError);
        }
    }
}
