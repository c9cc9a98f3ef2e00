/*
 * Holds a query string, two integer IDs, two extra strings and an object list; it builds nothing.
 */
using System.Collections.Generic;

namespace BravoFen.Model
{
    public class QueryBuilder
    {
        public string query { get; set; }
        public int ID1 { get; set; }
        public int ID2 { get; set; }
        public string ExtraData1 { get; set; }
        public string ExtraData2 { get; set; }
        public List<object> ExtraList { get; set; }
    }
}
