using System.Text.RegularExpressions;

namespace CyviTec.Tools
{
    public class RegexUtils
    {
        /// <summary>
        /// An 11-digit mobile number that starts with zero, e.g. 09121234567.
        /// </summary>
        public static bool CheckMobileNumberFormat(string mobile)
        {
            return Regex.IsMatch(mobile ?? "", @"^09\d{9}$");
        }

        /// <summary>
        /// An 11-digit telephone number with its city code, e.g. 02188776655.
        /// </summary>
        public static bool CheckTelNumberFormatwithCode(string tel)
        {
            return Regex.IsMatch(tel ?? "", @"^0\d{10}$");
        }
    }
}
