/*
 * Reads and writes invoices in the accounting software chosen by
 * AccConstants.CurrentConnection.SoftwareName. Only the "Parsian" name reaches stored data,
 * through a new ParsianFactor created for each call, and FactorMapper turns its records into
 * FactorHead and FactorRow objects. Other names return without touching data, giving error
 * results, an empty list or -1 depending on the method.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Model.Filters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// کلاس ارتباط با فاکتور حسابداری
    /// </summary>
    public class FactorService : BaseService, IDomainService<FactorHead>
    {
        /// <summary>
        /// سازنده
        /// </summary>
        public static FactorService With()
        {
            return new FactorService();
        }

        /// <summary>
        /// جستجو برای فاکتور
        /// </summary>
        public async Task<ResponseAcc<FactorHead>> Fetch(string factornum, string factortype)
        {
            var ret = new FactorHead();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var ent = new ParsianFactor();
                var parsFactor = await ent.Fetch(factornum, factortype);
                ret = Mapper.FactorMapper.With().MapHead(parsFactor);
                // A null result from the mapper is returned as error code 6 instead of a success.
                if (ret == null)
                    return GetErrorReturn<FactorHead>(6, true, "حساب پیدا نشد");
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else {
                return GetErrorReturn<FactorHead>(2, true, "نرم افزار حسابداری پیدا نشد");
            }

            return GetSuccessReturn(ret);
        }

        /// <summary>
        /// دریافت لیست فاکتورها
        /// </summary>
        public async Task<ResponseAcc<List<FactorHead>>> FetchList(FactorHeadParameters filter)
        {
            var ret = new List<FactorHead>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsFactor = new ParsianFactor();
                // The filter is passed unchanged to ParsianFactor.FetchList, which does the
                // selection.
                var parsFactors = await parsFactor.FetchList(filter);
                ret = Mapper.FactorMapper.With().MapHeadList(parsFactors);
                if (ret == null)
                    return GetErrorReturn<List<FactorHead>>(6, true, "حساب پیدا نشد");
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else {
                return GetErrorReturn<List<FactorHead>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }

            return GetSuccessReturn(ret);
        }
        /// <summary>
        /// دریافت ردیف های فاکتور
        /// </summary>
        public async Task<List<FactorRow>> FetchRows(FactorHeadParameters filter)
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsFactor = new ParsianFactor();
                // Rows come from the same FetchList call used for heads, and MapRowList extracts
                // the rows from those records, so the filter limits rows in the same way it limits
                // heads.
                var parsFactors = await parsFactor.FetchList(filter);
                return Mapper.FactorMapper.With().MapRowList(parsFactors);
            }
            return new List<FactorRow>();

        }
        /// <summary>
        /// Returns -1 as a sentinel for any software other than "Parsian", so callers must check
        /// for it before using the number.
        /// </summary>
        public async Task<int> GetNewFactorNumber(string factortype)
        {
            if(AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var pf = new ParsianFactor();
                return await pf.GetNewFactorNum(factortype);
            }else
            return -1;
        }

        /// <summary>
        /// The Parsian path returns ParsianFactor's own response directly. Other names get error
        /// code 101 rather than the code 2 used elsewhere.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(FactorHead factorHead,List<FactorRow> factorRows)
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsFactor = new ParsianFactor();
                return await parsFactor.InsertFactor(factorHead,factorRows);
            }
            return GetErrorReturn<string>(101, true, "نرم افزار حسابداری پیدا نشد");
        }
    }
}
