/*
 * Converts Parsian restaurant rows into domain objects: tables, comments, and a settings object
 * built from key/value rows.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Products;
using BravoFen.Domains.Resturant;
using BravoFen.Tools;
using CyviTec.Model;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BravoFen.Mapper
{
    public class ResturantMapper
    {
        public static ResturantMapper With()
        {
            return new ResturantMapper();
        }

        public ResturantTable MapTable(ParsianTable item)
        {
            // ID and Status are always 0, and the iTimer number is kept as text in ReserveTime.
            var result = new ResturantTable
            {
                ID = 0,
                Status = 0,
                Code =item.Code,
                Title = StringUtils.SafeFarsiStr(item.CName),
                ReserveTime=item.iTimer.ToString(),
                Comment=StringUtils.SafeFarsiStr(item.Comment)
            };
            return result;
        }

        public ResturantComment MapComment(ParsianRestComment item)
        {
            // The source Tag becomes the comment ID.
            var result = new ResturantComment
            {
                ID=item.Tag,
                Comment=StringUtils.SafeFarsiStr(item.CName)
            };
            return result;
        }

        public List<ResturantTable> MapTableList(List<ParsianTable> list)
        {
            var result = new List<ResturantTable>();
            foreach (var item in list)
            {
                result.Add(MapTable(item));
            }
            return result;
        }

        /// <summary>
        /// Reads the setting rows by name; a missing or unreadable value keeps its default.
        /// </summary>
        public ResturantSetting MapResturantSetting(List<KeyValue> rows)
        {
            // Returns the Value of the first row whose Key matches exactly, or null when none
            // does; with duplicate keys the first wins.
            string Value(string name) => rows.FirstOrDefault(r => r.Key == name)?.Value;
            // Parsing uses the invariant culture, so the decimal point must be '.': "10.5" gives
            // 10.5, and a failed parse leaves 0.
            double.TryParse(Value("ServicePercent"), NumberStyles.Any, CultureInfo.InvariantCulture, out double service);
            double.TryParse(Value("VatPercent"), NumberStyles.Any, CultureInfo.InvariantCulture, out double vat);
            double.TryParse(Value("TaxPercent"), NumberStyles.Any, CultureInfo.InvariantCulture, out double tax);
            decimal.TryParse(Value("CoinValue"), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal coin);
            // Missing DefaultBankCode or DefaultSanCode rows give empty strings. CalcCoin is true
            // only for the exact text "1", so "true" or a missing row give false.
            return new ResturantSetting
            {
                DefaultBankCode = Value("DefaultBankCode") ?? "",
                DefaultSanCode = Value("DefaultSanCode") ?? "",
                ServicePercent = service,
                VatPerent = vat,
                TaxPercent = tax,
                CalcCoin = Value("CalcCoin") == "1",
                CoinValue = coin
            };
        }

        /// <summary>
        /// Same element-wise mapping as MapTableList, applied to comments.
        /// </summary>
        internal List<ResturantComment> MapCommentList(List<ParsianRestComment> list)
        {
            var result = new List<ResturantComment>();
            foreach (var item in list)
            {
                result.Add(MapComment(item));
            }
            return result;
        }
    }
}
