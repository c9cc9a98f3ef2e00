/*
 * Supplies fixed code-and-title pairs for filling combo boxes; each static method builds a new
 * list on every call, so a caller can change its list without affecting later calls.
 */
using System.Collections.Generic;

namespace CyviTec.Tools
{
    public class ComboBoxUtils
    {
        public int Code { get; set; }
        public string Title { get; set; }

        public ComboBoxUtils(int code,string title)
        {
            Code = code;
            Title = title;
        }

        /// <summary>
        /// Codes run 1 to 3 in the order listed.
        /// </summary>
        public static List<ComboBoxUtils> GetSexList()
        {
            return new List<ComboBoxUtils>()
            {
             new ComboBoxUtils(1,"آقا"),
             new ComboBoxUtils(2,"خانم"),
             new ComboBoxUtils(3,"حقوقی")
            };
        }

        public static List<ComboBoxUtils> GetProductMovjodiList()
        {
            return new List<ComboBoxUtils>()
            {
             new ComboBoxUtils(1,"همه"),
             new ComboBoxUtils(2,"دارای موجودی"),
             new ComboBoxUtils(3,"بدون موجودی")
            };
        }
    }
}
