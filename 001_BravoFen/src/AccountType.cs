/*
 * Classifies account holders (natural person, non-government legal entity, government legal
 * entity, individual economic actor, non-Iranian national) using fixed codes and Persian
 * Description labels.
 */
using System.ComponentModel;

namespace BravoFen
{
        public enum AccountType
        {
            /// <summary>
            /// Zero is the default value, so an unassigned field reads as unspecified.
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
