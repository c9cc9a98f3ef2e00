/*
 * Classifies accounts for the Movadian tools, giving each kind a fixed numeric code and a Persian
 * Description label.
 */
using System.ComponentModel;

namespace BravoFen.Movadian.Tools
{
    public enum AccountType
    {
        /// <summary>
        /// Zero doubles as the default, meaning unspecified.
        /// </summary>
        [Description("نامشخص")]
        Undifined = 0,
        [Description("حقیقی")]
        Real = 1,
        [Description("حقوقی غیر دولتی")]
        Legal = 2,
        [Description("حقوقی دولتی")]
        GovLegal = 3,
        [Description("حقیقی انفرادی-فعال اقتصادی")]
        RealEco = 4,
        [Description("اتباع غیر ایرانی")]
        NonIranian = 5,
    }
}
