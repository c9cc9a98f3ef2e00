/*
 * Lists the databases on a SQL Server instance by running sp_databases over a
 * Windows-authenticated connection, returning one DataBaseList per result row.
 */
using BravoFen.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace BravoFen.Helper
{
    public class DataBaseHelper
    {
        public static DataBaseHelper With()
        {
            return new DataBaseHelper();
        }

        public async Task<List<DataBaseList>> GetDatabaseList(string servername)
        {
            var result = new List<DataBaseList>();
            
            // Only the server name varies; the current Windows account is used to log in and no
            // database is chosen.
            string conString = "Data Source=" + servername + "; Integrated Security=True;";

            using (SqlConnection con = new SqlConnection(conString))
            {
                // The connection opens synchronously; only the reader execution is awaited, and
                // rows are read with the blocking Read.
                con.Open();
                using (SqlCommand cmd = new SqlCommand("exec sp_databases", con))
                {
                    using (SqlDataReader dr = await cmd.ExecuteReaderAsync())
                    {
                        while (dr.Read())
                        {
                            result.Add(new DataBaseList() { name = dr[0].ToString() });
                        }
                    }
                }
                con.Close();
            }

            return result;
        }
    }
}
