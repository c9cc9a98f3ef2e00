// Stand-in for SQL Server holding the Parsian accounting database (SQL Server does not run here):
// an ADO.NET provider that maps "Data Source" + "Initial Catalog" to a SQLite file under Root
// and runs the T-SQL it is given there (see TSql). A host calls SqlServerStandInFactory.Register()
// once, so that it answers for the invariant names System.Data.OleDb and System.Data.SqlClient:
// a config entry under either name is shadowed by the framework's own entry.
using Mono.Data.Sqlite;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        /// <summary>Folder of the "servers": SQLSERVER_STANDIN_ROOT, else a folder in the temp folder.</summary>
        public static string Root = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_ROOT") ?? Path.Combine(Path.GetTempPath(), "SqlServerStandIn");

        /// <summary>Makes DbProviderFactories.GetFactory give the stand-in for OleDb and SqlClient.</summary>
        public static void Register()
        {
            DbProviderFactories.GetFactoryClasses();
            var table = (DataTable)typeof(DbProviderFactories).GetField("_providerTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            foreach (var (name, factory) in new[] { ("System.Data.OleDb", typeof(OleDbStandInFactory)), ("System.Data.SqlClient", typeof(SqlServerStandInFactory)) })
            {
                var row = table.Rows.Find(name);
                var values = row.ItemArray;
                values[table.Columns.IndexOf("AssemblyQualifiedName")] = factory.AssemblyQualifiedName;
                table.Rows.Remove(row);
                table.Rows.Add(values);
            }
        }

        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbCommand CreateCommand() => new StandInCommand();
        public override DbParameter CreateParameter() => new SqliteParameter();

        /// <summary>The database file of a catalog on a server.</summary>
        public static string FileOf(string dataSource, string catalog)
        {
            return Path.Combine(Root, Regex.Replace(dataSource ?? "", @"[^\w.-]", "_"), catalog + ".db");
        }
    }

    /// <summary>Answers for System.Data.OleDb: as the OLE DB provider does, it wants a Provider in the string.</summary>
    public class OleDbStandInFactory : SqlServerStandInFactory
    {
        public static new readonly OleDbStandInFactory Instance = new OleDbStandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection { NeedsProvider = true };
    }

    public class StandInConnection : DbConnection
    {
        internal SqliteConnection Inner;
        internal bool NeedsProvider;
        string connectionString = "";
        string dataSource = "", catalog = "";

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value ?? "";
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                dataSource = builder.TryGetValue("Data Source", out var ds) ? ds.ToString() : "";
                catalog = builder.TryGetValue("Initial Catalog", out var ic) ? ic.ToString() : "";
            }
        }

        public override string Database => catalog;
        public override string DataSource => dataSource;
        public override string ServerVersion => "SQLite " + SqliteConnection.SQLiteVersion;
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        /// <summary>A catalog with no file fails as a missing database does.</summary>
        public override void Open()
        {
            if (NeedsProvider && !new DbConnectionStringBuilder { ConnectionString = connectionString }.ContainsKey("Provider"))
                throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.");
            string file = SqlServerStandInFactory.FileOf(dataSource, catalog);
            if (catalog.Length == 0 || !File.Exists(file))
                throw new DataException("Cannot open database \"" + catalog + "\" requested by the login. The login failed.");
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
            Inner.Open();
        }

        public override void Close() => Inner?.Close();
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Runs a T-SQL batch statement by statement; positional (?) parameters in order.</summary>
    public class StandInCommand : DbCommand
    {
        readonly SqliteCommand holder = new SqliteCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => holder.Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        SqliteConnection Inner => ((StandInConnection)DbConnection).Inner;

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqliteParameter();

        SqliteCommand Command(Statement statement, ref int next)
        {
            var command = new SqliteCommand(statement.Sql, Inner);
            for (int i = 0; i < statement.ParameterCount; i++)
                command.Parameters.Add(new SqliteParameter { Value = holder.Parameters[next++].Value });
            return command;
        }

        int Run(System.Collections.Generic.List<Statement> statements, ref int next)
        {
            int rows = 0;
            foreach (var statement in statements)
            {
                if (statement.Condition != null)
                {
                    using (var test = new SqliteCommand(statement.Condition, Inner))
                        if (Convert.ToInt32(test.ExecuteScalar()) == 1)
                            rows += Run(statement.Body, ref next);
                    continue;
                }
                using (var command = Command(statement, ref next))
                    rows += command.ExecuteNonQuery();
            }
            return rows;
        }

        /// <summary>The batch runs in one transaction: a failing statement undoes the others.</summary>
        public override int ExecuteNonQuery()
        {
            int next = 0;
            using (var transaction = Inner.BeginTransaction())
            {
                int rows = Run(TSql.Translate(CommandText), ref next);
                transaction.Commit();
                return rows;
            }
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        /// <summary>Statements before the last run first; the last one gives the rows.</summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var statements = TSql.Translate(CommandText);
            int next = 0;
            Run(statements.Take(statements.Count - 1).ToList(), ref next);
            return Command(statements.Last(), ref next).ExecuteReader(behavior);
        }
    }
}
