/*
 * Checks in one xUnit fact the connection strings that ConnectionStringModel and
 * ConnectionProperties build for each software name and login, and the Persian descriptions
 * EnumHelper reads from two AccountType enums.
 */
using BravoFen.Helper;
using BravoFen.Model;
using Xunit;

namespace Enterprise.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void Connection_strings_per_software()
        {
            Assert.Equal("Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db_1;User ID=sa;Password=pw", new ConnectionStringModel("srv", "db_1", "sa", "pw", "Parsian").AbslouteConnection);
            // An empty catalog and password drop both keys while User ID stays.
            Assert.Equal("Provider=SQLOLEDB;Data Source=srv;User ID=sa", new ConnectionStringModel("srv", "", "sa", "", "Parsian").AbslouteConnection);
            // This software name gives the same keys without Provider=SQLOLEDB.
            Assert.Equal("Data Source=srv;Initial Catalog=db_1;User ID=sa;Password=pw", new ConnectionStringModel("srv", "db_1", "sa", "pw", "Sokan").AbslouteConnection);
            // With no software name AbslouteConnection stays null, yet Builder() still gives an
            // Integrated Security=SSPI string.
            var other = new ConnectionStringModel("srv", "db_1", "", "");
            Assert.Null(other.AbslouteConnection);
            Assert.Equal("Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db_1;Integrated Security=SSPI", other.Builder());
            // For this software name Builder() gives an empty string.
            Assert.Equal("", new ConnectionStringModel("srv", "db_1", "", "", "Local").Builder());

            // ignoreCase: true compares the whole string without regard to case.
            Assert.Equal("Data Source=srv;Initial Catalog=db_1;User Id=sa;Persist Security Info=True;Password=pw",
                ConnectionProperties.CreateEntityConnection(new ConnectionProperties { DataSource = "srv", InitCatalogue = "db_1", Username = "sa", Password = "pw" }), ignoreCase: true);
            Assert.Equal("Data Source=srv;Initial Catalog=db_1;Integrated Security=True",
                ConnectionProperties.CreateEntityConnection(new ConnectionProperties { DataSource = "srv", InitCatalogue = "db_1" }), ignoreCase: true);

            Assert.Equal("حقوقی دولتی", EnumHelper.GetEnumDescription(BravoFen.AccountType.GovLegal));
            Assert.Equal("اتباع غیر ایرانی", EnumHelper.GetEnumDescription<BravoFen.Movadian.Tools.AccountType>(5));
        }
    }
}
