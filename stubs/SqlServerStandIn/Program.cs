// Creates a catalog of the SQL Server stand-in:
//   SqlServerStandIn.exe create "<Data Source>" <Initial Catalog> script.sql [script.sql …]
// The scripts (SQLite) run in order on a new, empty database file; schema.sql holds the Parsian
// tables and views, seed.sql a small sample company.
using Mono.Data.Sqlite;
using System;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    public static class Catalog
    {
        public static string Create(string dataSource, string catalog, params string[] scripts)
        {
            string file = SqlServerStandInFactory.FileOf(dataSource, catalog);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            using (var connection = new SqliteConnection("Data Source=" + file + ";Version=3"))
            {
                connection.Open();
                foreach (var script in scripts)
                    using (var command = new SqliteCommand(File.ReadAllText(script), connection))
                        command.ExecuteNonQuery();
            }
            return file;
        }
    }

    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 4 || args[0] != "create")
            {
                Console.WriteLine("SqlServerStandIn.exe create \"<Data Source>\" <Initial Catalog> script.sql [script.sql ...]");
                return 1;
            }
            Console.WriteLine(Catalog.Create(args[1], args[2], args.Skip(3).ToArray()));
            return 0;
        }
    }
}
