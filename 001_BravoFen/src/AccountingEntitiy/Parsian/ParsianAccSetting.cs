/*
 * Loads the accounting settings. Fetch reads the first row of tbl_AccSetting and maps it by column
 * name onto a new ParsianAccSetting, which it returns wrapped in a ResponseAcc.
 */
using BravoFen.AccountingEntitiy.Parsian.DAL;
using BravoFen.Model;
using System.Data;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianAccSetting : tbl_AccSetting
    {
        public static ParsianAccSetting With()
        {
            return new ParsianAccSetting();
        }
        public async Task<ResponseAcc<ParsianAccSetting>> Fetch(int id)
        {
            try
            {
                Database database = new Database();
                var cmdTxt = "SELECT TOP 1 *  FROM  [tbl_AccSetting]";
                var dt = await database.Select(cmdTxt);
                 return GenerateResponse(GetItem<ParsianAccSetting>(dt.Rows[0]));
            }
            catch
            {
                // Any exception, including the one from Rows[0] on an empty table, gives a null
                // Response with HasError true and code 0.
                return GenerateResponse<ParsianAccSetting>(null,0,true);
            }
            
        }
    }
}
