using System;
using System.Globalization;

namespace CyviTec.Tools
{
    public class DateUtils
    {
        /// <summary>
        /// The date and time in the Persian (Shamsi) calendar, as yyyy/MM/dd HH:mm:ss.
        /// </summary>
        public static string GetShamsiDateTime(DateTime date)
        {
            var pc = new PersianCalendar();
            return string.Format("{0:0000}/{1:00}/{2:00} {3:HH:mm:ss}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date), date);
        }
    }
}
