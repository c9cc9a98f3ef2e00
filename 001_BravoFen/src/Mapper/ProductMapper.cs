/*
 * Converts Parsian product, inventory and storehouse rows into Product, Inventory and Storehouse
 * objects. Text fields pass through StringUtils.SafeFarsiStr, codes become strings and prices go
 * through Convert.ToDecimal. Each list method maps the elements in order, except that
 * MapStorehouseList puts an extra entry first.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Products;
using BravoFen.Tools;
using System;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class ProductMapper
    {
        public static ProductMapper With()
        {
            return new ProductMapper();
        }

        internal Product Map(ParsianProduct item)
        {
            // Category receives the group code as text, and DateCreate, Features and Brand are
            // always empty strings. IsActive becomes 1 or 0. A CPrinter of "0" becomes a null
            // PrinterName, while any other value is copied.
            var result = new Product
            {
                Code =item.Code.ToString(),
                Name =StringUtils.SafeFarsiStr(item.CName),
                LatinName =StringUtils.SafeFarsiStr(item.CLatin),
                Category = item.GroupCode.ToString(),
                DateCreate = "",
                UnitMain =StringUtils.SafeFarsiStr(item.UnitName_1),
                UnitSub = StringUtils.SafeFarsiStr(item.UnitName_2),
                Price1 = Convert.ToDecimal(item.Price_1),
                Price2 = Convert.ToDecimal(item.Price_2),
                Price3 = Convert.ToDecimal(item.Price_3),
                Price4 = Convert.ToDecimal(item.Price_4),
                Price5 = Convert.ToDecimal(item.Price_5),
                Discount1 = Convert.ToDecimal(item.DiscontPer),
                VatPercent = (decimal)item.VATPercent,
                TaxPercent = (decimal)item.AvarezPercent,
                Barcode = item.Barcode,
                Equal = item.Equal,
                Description = StringUtils.SafeFarsiStr(item.Other),
                Features = "",
                Brand = "",
                Country = StringUtils.SafeFarsiStr(item.Country),
                Active = (short)(item.IsActive ? 1 : 0),
                PrinterName = item.CPrinter == "0" ? null : item.CPrinter
            };
            return result;
        }

        internal List<Product> MapList(List<ParsianProduct> list)
        {
            var result = new List<Product>();
            foreach (var item in list)
            {
                result.Add(Map(item));
            }
            return result;
        }

        /// <summary>
        /// Inventory rows are mapped through MapInventory in input order, and the Mojody figure
        /// becomes Value unchanged.
        /// </summary>
        internal List<Inventory> MapInventoryList(List<ParsianInventory> list)
        {
            var result = new List<Inventory>();
            foreach (var item in list)
            {
                result.Add(MapInventory(item));
            }
            return result;
        }

        internal Inventory MapInventory(ParsianInventory item)
        {
            var result = new Inventory
            {
                Code = item.Code.ToString(),
                Name =StringUtils.SafeFarsiStr(item.CName),
                Value = item.Mojody
            };
            return result;
        }

        internal List<Storehouse> MapStorehouseList(List<ParsianStorehouse> list)
        {
            // The list starts with a synthetic storehouse with code "0" and ID 0, named for all
            // storehouses. With source codes 5 and 7 the result codes are "0", "5", "7", so the
            // count is always one more than the input.
            var result = new List<Storehouse> { new Storehouse { Code="0",Name="کل انبارها",Kind=0,Comment="",ID=0 } };
            foreach (var item in list)
            {
                result.Add(MapStorehouse(item));
            }
            return result;
        }

        internal Storehouse MapStorehouse(ParsianStorehouse item)
        {
            // ID is not set here, so mapped storehouses keep the default ID; Kind is copied as is.
            var result = new Storehouse
            {
                Code = item.Code.ToString(),
                Name = StringUtils.SafeFarsiStr(item.CName),
                Comment = StringUtils.SafeFarsiStr(item.Comment),
                Kind = item.Kind
            };
            return result;
        }
    }
}
