/*
 * Runs SQL against the accounting database and tests connections, choosing how to build a Database
 * object from the SoftwareName in the shared AccConstants.CurrentConnection. For "Parsian" and
 * "Other", instances pass the connection string kept in _con to new Database, while "Sokan" uses
 * Database.With() and ignores _con. After each awaited call, Database.HasError is read and an
 * empty string counts as success. Init replaces the shared connection model, so it must run before
 * any method that reads CurrentConnection.
 */
using BravoFen.Model;
using System.Data;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    public class DatabaseService : BaseService
    {
        /// <summary>
        /// سازنده
        /// </summary>
        public static DatabaseService With()
        {
            return new DatabaseService();
        }
        public static DatabaseService With(string con)
        {
            return new DatabaseService(con);
        }
        /// <summary>
        /// This stays empty when the parameterless constructor or With() is used, and the "Parsian"
        /// and "Other" query paths then hand that empty string to Database.
        /// </summary>
        private string _con = string.Empty;
        /// <summary>
        /// سازنده
        /// </summary>
        public DatabaseService(string con)
        {
            _con = con;
        }
        public DatabaseService() {}

        /// <summary>
        /// Tests the connection string it is given directly, and both branches make the same call,
        /// so the result does not depend on SoftwareName.
        /// </summary>
        public async Task<bool> TestConnect(string connection)
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
                return await Database.With(connection).TestConnection();
            else
                return await Database.With(connection).TestConnection();
        }
        public async Task<bool> TestConnect(string serverName, string dataBaseName, string user, string password, string softName)
        {
            // The model is built only to get its AbslouteConnection string. Unlike Init, this does
            // not replace AccConstants.CurrentConnection.
            var connectionModel = new ConnectionStringModel(serverName,
                                                     dataBaseName,
                                                     user,
                                                     password,
                                                     softName);
            if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
                return await Database.With(connectionModel.AbslouteConnection).TestConnection();
            else
                return await Database.With(connectionModel.AbslouteConnection).TestConnection();
        }
        /// <summary>
        /// اجرای یک دستور و برگرداندن یک جدول به عنوان نتیجه
        /// </summary>
        /// <param name="query">دستور اجرا شونده</param>
        public async Task<ResponseAcc<DataTable>> RunQuery(string query)
        {
            Database db;
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                db = new Database(_con);
                var dt = await db.Select(query);
                // A non-empty HasError string is returned as error code 0 carrying that text. An
                // empty one wraps the DataTable as a success.
                if (db.HasError.Length == 0)
                {
                    return GetSuccessReturn(dt);
                }
                else
                {
                    return GetErrorReturn<DataTable>(0, true, db.HasError);
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
                // The "Sokan" path ignores _con and uses the Database from With(), then applies
                // the same HasError test in a single expression.
                db = Database.With();
                var dt = await db.Select(query);
                return db.HasError.Length == 0 ? GetSuccessReturn(dt) : GetErrorReturn<DataTable>(0, true, db.HasError);
            }
            else if(AccConstants.CurrentConnection.SoftwareName == "Other")
            {
                db = new Database(_con);
                var dt = await db.Select(query);
                if (db.HasError.Length == 0)
                {
                    return GetSuccessReturn(dt);
                }
                else
                {
                    return GetErrorReturn<DataTable>(0, true, db.HasError);
                }
            }
            // Reached for any SoftwareName other than the three handled names, giving error code
            // 2.
            return GetErrorReturn<DataTable>(2, true, "نرم افزار حسابداری پیدا نشد");
        }
        /// <summary>
        /// اجرای یک دستور بدون برگشت نتیجه
        /// </summary>
        /// <param name="query">دستور اجرا شونده</param>
        public async Task<ResponseAcc<bool>> ExecuteQuery(string query)
        {
            Database db;
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                db = new Database(_con);
                // Uses the same dispatch as RunQuery: the bool from ExecuteQuery is wrapped on
                // success, and the HasError text is returned on failure.
                var done = await db.ExecuteQuery(query);
                if (db.HasError.Length == 0)
                {
                    return GetSuccessReturn(done);
                }
                else
                {
                    return GetErrorReturn<bool>(0, true, db.HasError);
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
                db = Database.With();
                var done = await db.ExecuteQuery(query);
                return db.HasError.Length == 0 ? GetSuccessReturn(done) : GetErrorReturn<bool>(0, true, db.HasError);
            }
            else if(AccConstants.CurrentConnection.SoftwareName == "Other")
            {
                db = new Database(_con);
                var done = await db.ExecuteQuery(query);
                if (db.HasError.Length == 0)
                {
                    return GetSuccessReturn(done);
                }
                else
                {
                    return GetErrorReturn<bool>(0, true, db.HasError);
                }
            }
            return GetErrorReturn<bool>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// تست ارتباط با دیتابیس
        /// </summary>
        public async Task<bool> TestConnect()
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                // Returns false without trying to connect when the current model has an empty
                // server or database name.
                if (AccConstants.CurrentConnection.ServerName.Length == 0)
                    return false;
                if (AccConstants.CurrentConnection.DataBaseName.Length == 0)
                    return false;
                return await Database.With().TestConnection();
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
                // Only "Parsian" is ever actually tested here, and every other software name gives
                // false.
                return false;
            }
            else { return false; }
        }

        /// <summary>
        /// Sets the shared connection model that every SoftwareName check in these services reads.
        /// Calling it again replaces the previous settings for all later calls.
        /// </summary>
        public static void Init(string serverName, string dataBaseName, string user, string password, string softName)
        {
            AccConstants.CurrentConnection = new ConnectionStringModel(serverName,
                                         dataBaseName,
                                         user,
                                         password,
                                         softName);
        }
    }
}
