/*
 * Holds server, database, credentials and a software name, and Builder turns them into a
 * connection string that it also stores in AbslouteConnection. "Parsian" and "Other" produce the
 * same SQLOLEDB text by concatenation, "Sokan" uses SqlConnectionStringBuilder, and any other name
 * gives an empty string. The five-argument constructor and Init call Builder after setting fields.
 * The four-argument constructor does not, so Builder must be called before AbslouteConnection is
 * read. DataBaseList, a holder for one database name, is declared alongside.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace BravoFen.Model
{
    /// <summary>
    /// مدل تنظیم ارتباط با بانک اطلاعاتی
    /// </summary>
    public class ConnectionStringModel
    {
        /// <summary>
        /// Set by Builder only when SoftwareName matches one of its three names; otherwise it keeps
        /// its earlier value.
        /// </summary>
        public string AbslouteConnection { set; get; }
        public string SoftwareName { get; set; }
        public string ServerName { get; set; }
        public string DataBaseName { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Leaves every field null, so Builder throws until SoftwareName is set.
        /// </summary>
        public ConnectionStringModel() { }
        /// <summary>
        /// سازنده
        /// </summary>
        /// <param name="serverName">نام سرور</param>
        /// <param name="dataBaseName">نام دیتابیس</param>
        /// <param name="user">نام کاربری</param>
        /// <param name="password">رمز عبور</param>
        /// <param name="appName">عنوان نرم افزار</param>
        public ConnectionStringModel(string serverName,string dataBaseName,string user,string password,string appName)
        {
           
            this.ServerName = serverName;
            this.DataBaseName = dataBaseName;
            this.User = user;
            this.Password = password;
            this.SoftwareName = appName;
             this.Builder();
        }

        public ConnectionStringModel(string serverName, string dataBaseName, string user, string password)
        {

            this.ServerName = serverName;
            this.DataBaseName = dataBaseName;
            this.User = user;
            this.Password = password;
            this.SoftwareName = "Other";
        }

        /// <summary>
        /// Contains no await; it sets the fields and builds the string before its task is returned.
        /// </summary>
        public async Task Init(string serverName, string dataBaseName, string user, string password, string appName)
        {

            this.ServerName = serverName;
            this.DataBaseName = dataBaseName;
            this.User = user;
            this.Password = password;
            this.SoftwareName = appName;
             this.Builder();
        }

        /// <summary>
        /// تشکیل و ساخت رشته ارتباط طبق مشخصات ورودی
        /// </summary>
        /// <returns></returns>
        public string Builder()
        {
            string connection=string.Empty;

            // Names are compared case-sensitively, so "parsian" falls through to the empty result.
            if (this.SoftwareName.Equals("Parsian"))
            {
                connection = @"Provider=SQLOLEDB;Data Source=" + this.ServerName;
                // Server "srv", database "Acc" and an empty user give "Provider=SQLOLEDB;Data
                // Source=srv;Initial Catalog=Acc;Integrated Security=SSPI".
                if (this.DataBaseName.Length > 0)
                    connection = connection + ";Initial Catalog=" + this.DataBaseName;
                if (this.User != "")
                {
                    connection = connection + ";User ID=" + this.User;
                    // A password is added only with a user, so a password with an empty user is
                    // dropped.
                    if (this.Password != "")
                        connection = connection + ";Password=" + this.Password;
                }
                else
                    connection += ";Integrated Security=SSPI";

                this.AbslouteConnection = connection;
            }

            else if (this.SoftwareName.Equals("Sokan"))
            {

                // Unlike the other branches, Initial Catalog is always set and an empty user adds
                // no integrated-security key; the builder quotes any values that need it.
                var connBuilder = new SqlConnectionStringBuilder();
                connBuilder["Data Source"] = this.ServerName;
                connBuilder["Initial Catalog"] = this.DataBaseName;
                if (this.User.Length > 0)
                    connBuilder["user id"] = this.User;
                if (this.Password.Length > 0)
                    connBuilder["Password"] = this.Password;

                connection = connBuilder.ConnectionString;
                this.AbslouteConnection = connection;
            }

            else if (this.SoftwareName.Equals("Other"))
            {
                connection = @"Provider=SQLOLEDB;Data Source=" + this.ServerName;
                if (this.DataBaseName.Length > 0)
                    connection = connection + ";Initial Catalog=" + this.DataBaseName;
                if (this.User != "")
                {
                    connection = connection + ";User ID=" + this.User;
                    if (this.Password != "")
                        connection = connection + ";Password=" + this.Password;
                }
                else
                    connection += ";Integrated Security=SSPI";

                this.AbslouteConnection = connection;
            }

            return connection;

        }






    }

    /// <summary>
    /// Filled by DataBaseHelper.GetDatabaseList with one database name per row.
    /// </summary>
    public class DataBaseList
    {
        public string name { get; set; }

    }
}
