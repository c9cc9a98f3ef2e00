/*
 * Describes one database connection and turns it into a connection string through
 * DbConnectionStringBuilder; CreateEntityConnection picks SQL login or Windows integrated security
 * by whether Username is non-empty.
 */
using System.Data.Common;

namespace BravoFen.Helper
{
    public class ConnectionProperties
    {
        public string Name { get; set; }
        public string ProviderName { get; set; }
        public string DataSource { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string InitCatalogue { get; set; }
        public string MetaData { get; set; }
        public string ConType { get; set; }

        /// <summary>
        /// Username and Password start as empty strings so the Length checks in
        /// CreateEntityConnection work; if a caller sets either to null, that method throws.
        /// </summary>
        public ConnectionProperties()
        {
            Username = "";
            Password = "";
        }

        public static string CreateEntityConnection(ConnectionProperties cp)
        {
            var builder = new DbConnectionStringBuilder();
            builder.Add("Data Source", cp.DataSource);
            builder.Add("Initial Catalog", cp.InitCatalogue);

            // Username "sa" adds User Id and Persist Security Info; an empty Username adds
            // Integrated Security instead.
            if (cp.Username.Length > 0)
            {
                builder.Add("User Id", cp.Username);
                builder.Add("Persist Security Info", "True");
            }
            else
            {
                builder.Add("Integrated Security", "True");
            }

            if (cp.Password.Length > 0)
            {
                builder.Add("Password", cp.Password);
            }

            return builder.ToString();
        }
    }
}
