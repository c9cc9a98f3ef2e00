/*
 * Maps ParsianFactor rows into factor heads or factor rows: MapHead keeps the header fields and
 * MapRow keeps the line fields of the same source type. Both copy the source ID. Factor_Num
 * appears as FactorNumber in a head and as HeadNumber in a row, so rows can be matched to their
 * head by that text.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Factors;
using BravoFen.Tools;
using System;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class FactorMapper
    {
        public static FactorMapper With()
        {
            return new FactorMapper();
        }

        public FactorHead MapHead(ParsianFactor item)
        {
            // AccountTitle joins the three account parts with hyphens, so Acc_T 1, Acc_M 20 and
            // Acc_K 300 give "1-20-300"; Status is always 1.
            var result = new FactorHead
            {
                ID = item.ID,
                FactorNumber = item.Factor_Num.ToString(),
                CDateTime = item.Factor_Date,
               Comment=StringUtils.SafeFarsiStr(item.FactorComment),
               FactorCode=item.TitleCode.ToString(),
               AccountTitle=item.Acc_T.ToString()+"-"+item.Acc_M.ToString()+"-"+item.Acc_K.ToString(),
               Status=1
            };
            return result;
        }

        public List<FactorHead> MapHeadList(List<ParsianFactor> list)
        {
            var result = new List<FactorHead>();
            foreach (var item in list)
            {
                result.Add(MapHead(item));
            }
            return result;
        }

        /// <summary>
        /// Comment is copied as is here, while MapHead passes it through SafeFarsiStr.
        /// </summary>
        public FactorRow MapRow(ParsianFactor item)
        {
            var result = new FactorRow
            {
                ID = item.ID,
                Count = Convert.ToDouble(item.Tedad),
                Discount = Convert.ToDecimal(item.Discont),
                HeadNumber = item.Factor_Num.ToString(),
                Price = Convert.ToDecimal(item.Price),
                ProductCode = Convert.ToString(item.GoodsCode),
                Comment = item.FactorComment
            };
            return result;
        }

        public List<FactorRow> MapRowList(List<ParsianFactor> list)
        {
            var result = new List<FactorRow>();
            foreach (var item in list)
            {
                result.Add(MapRow(item));
            }
            return result;
        }
    }
}
