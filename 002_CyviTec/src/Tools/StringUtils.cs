using System.Text.RegularExpressions;

namespace CyviTec.Tools
{
    public class StringUtils
    {
        /// <summary>
        /// Gives the bare base64 body of a stored private key: the PEM armour lines, line breaks
        /// (also when stored as the two characters \n) and spaces are taken out.
        /// </summary>
        public static string CorrectPrivateKey(string key)
        {
            string body = Regex.Replace(key ?? "", @"-----(BEGIN|END)[A-Z ]*-----", "");
            return Regex.Replace(body.Replace("\\n", "").Replace("\\r", ""), @"\s", "");
        }
    }
}
