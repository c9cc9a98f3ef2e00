/*
 * Converts non-negative integers between decimal and binary, octal or hexadecimal, taking and
 * returning every value as a string. The Decto methods parse the decimal text, collect digits
 * lowest first by repeated division, then call rev to put them in reading order. The toDec methods
 * walk the input from its last character, adding each digit times a running power of the base. No
 * state is shared between calls.
 */
namespace CyviTec.Tools
{
    public class BasesTools
    {
        /// <summary>
        /// Builds the reversed copy one character at a time; the Decto methods need it because
        /// their loops emit the lowest digit first.
        /// </summary>
        private static string rev(string s)
        {
            char[] ch = s.ToCharArray();
            string t = "";
            for (int i = s.Length - 1; i >= 0; i--)
            {
                t += ch[i];
            }
            return t;
        }

        /// <summary>
        /// Example: "6" gives remainders 0, 1, 1, so t is "011" and rev returns "110". An input of
        /// "0" or a negative number never enters the loop and returns an empty string.
        /// </summary>
        public static string DectoBin(string s)
        {
            int n = int.Parse(s);
            string t = "";
            while (n > 0)
            {
                int r = n % 2;
                t += r;
                n /= 2;
            }
            return rev(t);
        }

        /// <summary>
        /// Same scheme as DectoBin with base 8; "64" gives remainders 0, 0, 1, reversed to "100".
        /// </summary>
        public static string DectoOct(string s)
        {
            int n = int.Parse(s);
            string t = "";
            while (n > 0)
            {
                int r = n % 8;
                t += r;
                n /= 8;
            }
            return rev(t);
        }

        public static string DectoHex(string s)
        {
            int num = int.Parse(s);

            string result = "";

            while (num > 0)
            {
                int reminder = num % 16;

                // Remainders 10 to 15 become uppercase A to F, and 0 to 9 are appended as digits,
                // so 255 gives "FF".
                switch (reminder)
                {
                    case 10:
                        result += "A";
                        break;
                    case 11:
                        result += "B";
                        break;
                    case 12:
                        result += "C";
                        break;
                    case 13:
                        result += "D";
                        break;
                    case 14:
                        result += "E";
                        break;
                    case 15:
                        result += "F";
                        break;
                    default:
                        result += reminder;
                        break;
                }

                num /= 16;
            }

            return rev(result);

        }

        public static string BintoDec(string s)
        {
            char[] ch = s.ToCharArray();
            int powerOfBase = 1;
            int DecimalNumber = 0;

            // Scans from the rightmost digit so powerOfBase starts at 1 and doubles each step;
            // "110" adds 0*1 + 1*2 + 1*4 = 6. A character that int.Parse rejects throws a
            // FormatException.
            for (int i = s.Length - 1; i >= 0; i--)
            {
                int num = int.Parse(ch[i].ToString());
                DecimalNumber += num * powerOfBase;
                powerOfBase = powerOfBase * 2;
            }

            return DecimalNumber.ToString();
        }

        public static string OcttoDec(string s)
        {
            char[] ch = s.ToCharArray();
            int powerOfBase = 1;
            int DecimalNumber = 0;

            // Same as BintoDec with powers of 8; "17" gives 7*1 + 1*8 = 15.
            for (int i = s.Length - 1; i >= 0; i--)
            {
                int num = int.Parse(ch[i].ToString());
                DecimalNumber += num * powerOfBase;
                powerOfBase = powerOfBase * 8;
            }

            return DecimalNumber.ToString();
        }

        public static string HextoDec(string s)
        {
            char[] ch = s.ToCharArray();
            int powerOfBase = 1;
            int DecimalNumber = 0;

            for (int i = s.Length - 1; i >= 0; i--)
            {
                // Only uppercase A to F are matched as letters; any other character goes to
                // int.Parse, so lowercase letters throw a FormatException. "1F" gives 15*1 + 1*16
                // = 31.
                switch (ch[i])
                {
                    case 'A':
                        DecimalNumber += 10 * powerOfBase;
                        break;
                    case 'B':
                        DecimalNumber += 11 * powerOfBase;
                        break;
                    case 'C':
                        DecimalNumber += 12 * powerOfBase;
                        break;
                    case 'D':
                        DecimalNumber += 13 * powerOfBase;
                        break;
                    case 'E':
                        DecimalNumber += 14 * powerOfBase;
                        break;
                    case 'F':
                        DecimalNumber += 15 * powerOfBase;
                        break;
                    default:
                        DecimalNumber += int.Parse(ch[i].ToString()) * powerOfBase;
                        break;
                }
                powerOfBase = powerOfBase * 16;
            }

            return DecimalNumber.ToString();
        }
    }
}
