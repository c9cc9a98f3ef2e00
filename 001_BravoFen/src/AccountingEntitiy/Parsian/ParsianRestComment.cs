/*
 * Lists the rows returned by SearchSQL on a plain tbl_RestComment, copying Tag and CName into new
 * ParsianRestComment objects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Parsian
{
    public class ParsianRestComment : DAL.tbl_RestComment
    {
        public static ParsianRestComment With()
        {
            return new ParsianRestComment();
        }
        public async Task<List<ParsianRestComment>> GetComments()
        {
            List<ParsianRestComment> objectList = new List<ParsianRestComment>();
            Database db = new Database();
            // The SQL comes from a separate base-type instance, so fields set on this object do
            // not filter the result. An empty table gives an empty list.
            DAL.tbl_RestComment sRestComments = new DAL.tbl_RestComment();
            var sql = sRestComments.SearchSQL();
            System.Data.DataTable dtRestComment = await db.Select(sql);
            foreach (System.Data.DataRow r in dtRestComment.Rows)
            {
                var item = new ParsianRestComment();
                item.Tag = Convert.ToInt32(r["Tag"]);
                item.CName = r["CName"].ToString();
                objectList.Add(item);
            }
            return objectList;
        }
    }
}
