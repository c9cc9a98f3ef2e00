/*
 * Lists products, storehouses and stock levels from the accounting software named in
 * AccConstants.CurrentConnection.SoftwareName. When that name is "Parsian", it reads through
 * ParsianProduct or ParsianStorehouse and maps the results with ProductMapper into ResponseAcc
 * wrappers. Names other than "Parsian" and "Sokan" get error code 2, and Fetch returns error code
 * 4 whatever the query.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Products;
using BravoFen.Model;
using BravoFen.Model.Filters;
using PelleVikContactLibrery.Mapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// کلاس ارتباط با کالای حسابداری
    /// </summary>
    public class ProductService : BaseService, IDomainService<Product>
    {
        /// <summary>
        /// سازنده
        /// </summary>
        public static ProductService With()
        {
            return new ProductService();
        }
        /// <summary>
        /// جستجو برای کالا
        /// </summary>
        public async Task<ResponseAcc<Product>> Fetch(string query)
        {

            // Nothing is awaited here, so the method completes synchronously with error code 4.
            return GetErrorReturn<Product>(4, true, "تابع پیاده سازی نشده است");

        }
        /// <summary>
        /// دریافت لیست کالاها
        /// </summary>
        public async Task<ResponseAcc<List<Product>>> FetchList(string query)
        {
            var ret = new ResponseAcc<List<Product>>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var prodEntity = new ParsianProduct();
                var entities = await prodEntity.FetchList();
                // A null list from ParsianProduct becomes error code 5, while an empty list still
                // succeeds with no products.
                if (entities != null)
                {
                    // As with contact search, the filter keeps products whose CName contains query
                    // as an ordinal substring, and an empty query keeps every product.
                    ret.Response = Mapper.ProductMapper.With().MapList(entities.Where(x => x.CName.Contains(query)).ToList());
                }
                else
                {
                    return GetErrorReturn<List<Product>>(5, true, "خطایی در حین بارگذاری کالاها رخ داده است");
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<Product>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        public async Task<ResponseAcc<List<Storehouse>>> FetchStorehouse()
        {
            var ret = new ResponseAcc<List<Storehouse>>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var prodEntity = new ParsianStorehouse();
                var entities = await prodEntity.FetchList();
                // Every storehouse returned is mapped, with no filtering applied.
                ret.Response = Mapper.ProductMapper.With().MapStorehouseList(entities);
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<Storehouse>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        /// <summary>
        /// The defaults ask for storehouse "0" with empty category and product codes. All three
        /// values are forwarded unchanged to ParsianStorehouse.FetchInventory, which decides what
        /// they select.
        /// </summary>
        public async Task<ResponseAcc<List<Inventory>>> FetchInventory(string storehouseCode = "0",string categoryCode = "", string productcode = "")
        {
            var ret = new ResponseAcc<List<Inventory>>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var prodEntity = new ParsianStorehouse();
                var entities = await prodEntity.FetchInventory(storehouseCode, categoryCode,productcode);
                ret.Response = Mapper.ProductMapper.With().MapInventoryList(entities);
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<Inventory>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }
    }
}
