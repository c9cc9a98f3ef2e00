using System.Text;

namespace BravoFen.Tools
{
    public static class StringUtils
    {
        /// <summary>
        /// Null gives ""; the Arabic ي and ك become the Persian ی and ک.
        /// </summary>
        public static string SafeFarsiStr(string text)
        {
            return (text ?? "").Replace('ي', 'ی').Replace('ك', 'ک');
        }

        /// <summary>
        /// Persian digits (۰ to ۹) become Latin ones.
        /// </summary>
        public static string NormalizePersianNumber(this string text)
        {
            if (text == null)
                return null;
            var result = new StringBuilder(text);
            for (int i = 0; i < result.Length; i++)
                if (result[i] >= '۰' && result[i] <= '۹')
                    result[i] = (char)('0' + result[i] - '۰');
            return result.ToString();
        }
    }
}
