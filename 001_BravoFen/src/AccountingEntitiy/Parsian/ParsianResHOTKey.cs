/*
 * Reads every row that SearchSQL returns from tbl_ResHOTKey into a list, copying Tag, BtnLabel,
 * GoodsCode and imgIndex by hand. A null in a numeric column makes Convert throw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    internal class ParsianResHOTKey : DAL.tbl_ResHOTKey
    {
        public static ParsianResHOTKey With()
        {
            return new ParsianResHOTKey();
        }
        public async Task<List<ParsianResHOTKey>> GetResHOTKeis()
        {
            List<ParsianResHOTKey> objectList = new List<ParsianResHOTKey>();
            // A fresh instance builds the SQL, so this object's own fields do not affect the
            // query.
            ParsianResHOTKey sResHOTKey = new ParsianResHOTKey();
            Database db = new Database();
            var sql = sResHOTKey.SearchSQL();
            System.Data.DataTable dt = await db.Select(sql);
            foreach (System.Data.DataRow r in dt.Rows)
            {
                var item = new ParsianResHOTKey();
                item.Tag = Convert.ToInt32(r["Tag"]);
                item.BtnLabel = Convert.ToString(r["BtnLabel"]);
                item.GoodsCode = Convert.ToInt64(r["GoodsCode"]);
                item.imgIndex = Convert.ToInt32(r["imgIndex"]);
                objectList.Add(item);
            }
            return objectList;
        }
    }
}
