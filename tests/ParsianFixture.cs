using BravoFen.Services;
using SqlServerStandIn;
using System;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Makes a fresh seeded Parsian catalog on the stand-in and points BravoFen at it.</summary>
    public static class Parsian
    {
        public const string Server = "srv";
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

        static Parsian() => SqlServerStandInFactory.Register();

        public static void NewCatalog(string catalog)
        {
            Catalog.Create(Server, catalog, Path.Combine(dir, "schema.sql"), Path.Combine(dir, "seed.sql"));
            DatabaseService.Init(Server, catalog, "", "", "Parsian");
        }

        public static void AccountCatalog()
        {
            Catalog.Create(".\\MOADIANEXPRESS", "Account", Path.Combine(dir, "account.sql"));
        }
    }

    /// <summary>Tests that set BravoFen's process-wide connection run one at a time.</summary>
    [CollectionDefinition("Parsian", DisableParallelization = true)]
    public class ParsianCollection { }
}
