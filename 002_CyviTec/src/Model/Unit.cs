/*
 * Measurement unit record with a built-in list of default units.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CyviTec.Model
{
    public class Unit
    {
        public int ID { get; set; }
        public string PersianName { get; set; }
        public string LatinName { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Limits Des to 100 characters, which GetMaxLength can read.
        /// </summary>
        [StringLength(100)]
        public string Des { get; set; }
        /// <summary>
        /// Builds a new list on every call: 23 units with IDs 1 to 23 in the order added.
        /// </summary>
        public static List<Unit> Init()
        {
            var lst = new List<Unit>();
            List<string> arUnits = new List<string>();
            arUnits.Add("عدد");
            arUnits.Add("کيلوگرم");
            arUnits.Add("گرم");
            arUnits.Add("دستگاه");
            arUnits.Add("بسته");
            arUnits.Add("متر");
            arUnits.Add("عدل");
            arUnits.Add("دست");
            arUnits.Add("جفت");
            arUnits.Add("سري");
            arUnits.Add("جعبه");
            arUnits.Add("پك");
            arUnits.Add("بكس");
            arUnits.Add("قوطي");
            arUnits.Add("حلقه");
            arUnits.Add("شل");
            arUnits.Add("جين");
            arUnits.Add("ورق");
            arUnits.Add("صندوق");
            arUnits.Add("قالب");
            arUnits.Add("رول");
            arUnits.Add("كارتن");
            arUnits.Add("لیتر");
            // The counter starts at 1, so each ID is its list position plus one.
            int i = 1;
            foreach(var item in arUnits)
            {
                // Only ID and PersianName are filled; LatinName, Value and Des stay null.
                var srt = new Unit() { ID = i, PersianName = item };
                lst.Add(srt);
                i++;
            }
            return lst;
        }
    }
}
