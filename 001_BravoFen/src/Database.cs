/*
 * Opens a fresh connection for each command, binds the values in order, runs the command and
 * disposes everything. Select, ExecuteQuery and TestConnection all go through Run, which raises
 * the static RequestHandler before and after the call and turns exceptions into a false result.
 * The parameterless constructor reads AccConstants.CurrentConnection, so that must be set before
 * any instance is made.
 */
using BravoFen.Helper;
using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;

namespace BravoFen
{
    /// <summary>
    /// Runs commands on the accounting database through the provider registered as
    /// System.Data.OleDb, or System.Data.SqlClient for a connection string that names no provider.
    /// Errors are not thrown: HasError holds the last one, empty after success.
    /// Values go in as positional (?) parameters.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Raised with 1 when a command starts and 0 when it ends.
        /// </summary>
        public static event ConnectToServerHandler RequestHandler;

        private readonly string _con;

        public string HasError { get; private set; } = string.Empty;

        /// <summary>
        /// The connection string is copied at construction, so later changes to CurrentConnection
        /// do not reach an existing instance.
        /// </summary>
        public Database() : this(AccConstants.CurrentConnection.AbslouteConnection) { }

        public Database(string con)
        {
            _con = con;
        }

        public static Database With()
        {
            return new Database();
        }

        public static Database With(string con)
        {
            return new Database(con);
        }

        public async Task<DataTable> Select(string sql, params object[] parameters)
        {
            var table = new DataTable();
            // A failed Select still returns a DataTable, empty if it failed before any rows
            // loaded. Only HasError tells a failure apart from no rows.
            await Run(sql, parameters, async command =>
            {
                using (var reader = await command.ExecuteReaderAsync())
                    table.Load(reader);
            });
            return table;
        }

        public async Task<bool> ExecuteQuery(string sql, params object[] parameters)
        {
            // ExecuteNonQuery's affected-row count is discarded, so true only means no exception
            // was thrown.
            return await Run(sql, parameters, async command => await command.ExecuteNonQueryAsync());
        }

        public async Task<bool> TestConnection()
        {
            // With a null SQL, Run opens and closes the connection without running anything, so
            // true means the connection string works.
            return await Run(null, null, command => Task.FromResult(0));
        }

        private async Task<bool> Run(string sql, object[] parameters, Func<DbCommand, Task> action)
        {
            RequestHandler?.Invoke(1, "در حال ارتباط با بانک اطلاعاتی");
            try
            {
                // DbConnectionStringBuilder parses the key=value pairs. A string such as
                // "Provider=...;Data Source=..." selects OleDb.
                bool oleDb = new DbConnectionStringBuilder { ConnectionString = _con }.ContainsKey("Provider");
                // GetFactory throws if the chosen provider is not registered, and the catch
                // reports that as HasError.
                using (var connection = DbProviderFactories.GetFactory(oleDb ? "System.Data.OleDb" : "System.Data.SqlClient").CreateConnection())
                {
                    connection.ConnectionString = _con;
                    await connection.OpenAsync();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        foreach (var value in parameters ?? new object[0])
                        {
                            // Parameters are unnamed and bound by position, so their count and
                            // order must match the ? marks. A null value is sent as DBNull.
                            var parameter = command.CreateParameter();
                            parameter.Value = value ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                        }
                        if (sql != null)
                            await action(command);
                    }
                }
                // A success clears any earlier error message.
                HasError = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                HasError = e.Message;
                return false;
            }
            finally
            {
                // Running this in finally means the end signal is sent even after an exception.
                RequestHandler?.Invoke(0, "");
            }
        }
    }
}
