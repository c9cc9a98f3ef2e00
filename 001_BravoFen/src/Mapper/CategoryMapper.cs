/*
 * Converts ParsianCategory rows into Category objects: codes become strings, the name goes through
 * SafeFarsiStr, ID is 0 and Active is always true.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Products;
using BravoFen.Tools;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class CategoryMapper
    {
        public static CategoryMapper With()
        {
            return new CategoryMapper();
        }

        /// <summary>
        /// Unlike AccountMapper.Map there is no null check, so a null item throws and MapList never
        /// adds nulls.
        /// </summary>
        public Category Map(ParsianCategory item)
        {
            var result = new Category
            {
                ID = 0,
                Name = StringUtils.SafeFarsiStr(item.CName),
                Code = item.Code.ToString(),
                Parent = item.Parent.ToString(),
                ChieldCount = item.ChieldCount,
                ProductCount = item.ProductCount,
                Printer = item.CPrinter,
                Active = true
            };
            return result;
        }

        public List<Category> MapList(List<ParsianCategory> list)
        {
            var result = new List<Category>();
            // Output order and count match the input.
            foreach (var item in list)
            {
                result.Add(Map(item));
            }
            return result;
        }
    }
}
