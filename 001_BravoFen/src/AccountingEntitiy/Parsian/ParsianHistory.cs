/*
 * Loads one history entry for an invoice number and kind.
 */
using System;
using System.Data;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianHistory : DAL.tbl_History
    {
        public static ParsianHistory with()
        {
            return new ParsianHistory();
        }

        /// <summary>
        /// Sets FactNum and FactTitle on a new instance so that SearchSQL filters by them, then
        /// copies the first matching row field by field. When nothing matches, or any exception
        /// occurs (for example a null column failing Convert), the method returns that instance
        /// with only the fields set so far and reports no error.
        /// </summary>
        public async Task<ParsianHistory> GetHistory(int fnum, int ftitle)
        {
            ParsianHistory result = new ParsianHistory();
            try
            {
                Database db = new Database();
                result.FactNum = fnum;
                result.FactTitle = ftitle;
                var sql = result.SearchSQL();
                DataTable dt = await db.Select(sql);
                if (dt.Rows.Count > 0)
                {
                    DataRow dataRow = dt.Rows[0];
                    result.ID = Convert.ToInt32(dataRow["ID"]);
                    result.FactTitle = Convert.ToInt32(dataRow["FactTitle"]);
                    result.HTime = Convert.ToString(dataRow["HTime"]);
                    result.HDate = Convert.ToString(dataRow["HDate"]);
                    result.UserID = Convert.ToInt32(dataRow["UserID"]);
                    result.Comment = Convert.ToString(dataRow["Comment"]);
                    result.FactNum = Convert.ToInt32(dataRow["FactNum"]);
                    result.OperID = Convert.ToInt32(dataRow["OperID"]);
                    result.DocNum = Convert.ToInt32(dataRow["DocNum"]);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
