/*
 * Routes factor head, item and row queries to an accounting backend chosen by the current
 * connection's SoftwareName, and wraps the result in a ResponseAcc. For "Parsian", each method
 * creates a new ParsianMovadian, awaits the matching call, and turns a null result into error code
 * 6. Any name other than "Parsian" or "Sokan" yields error code 2. Results go back through
 * BaseService's GetSuccessReturn and GetErrorReturn helpers, and no state is kept between calls.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Movadian;
using BravoFen.Model;
using BravoFen.Model.Filters;
using BravoFen.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.Movadian.Services
{
    public class MovadianService : BaseService, IDomainService< FactorHeadView>
    {
        /// <summary>
        /// Returns a fresh instance on every call, allowing one-line use such as
        /// MovadianService.With().Fetch(num, type).
        /// </summary>
        public static MovadianService With()
        {
            return new MovadianService();
        }
        /// <summary>
        /// Fetches a single factor head by number and type; the name comparison below is
        /// case-sensitive, so "parsian" falls into the error branch.
        /// </summary>
        public async Task<ResponseAcc<FactorHeadView>> Fetch(string factornum, string factortype)
        {
            var data= new FactorHeadView();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianMovadian();
                data = await parsian.Fetch(factornum,factortype);
                if (data == null)
                {
                    // Null from the backend means nothing matched, reported as code 6; the meaning
                    // of the boolean flag rests on BaseService.
                    return GetErrorReturn<FactorHeadView>(6, true, $"حساب پیدا نشد");
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                // Code 2 marks an unrecognized accounting software name, keeping it apart from the
                // not-found case.
                return GetErrorReturn<FactorHeadView>(2, true,  $"نرم افزار حسابداری پیدا نشد");
            }
            return GetSuccessReturn(data);
        }

        /// <summary>
        /// List version of Fetch: the filter is passed unchanged to the Parsian backend, and a null
        /// list becomes error code 6.
        /// </summary>
        public async Task<ResponseAcc<List<FactorHeadView>>> FetchList(FactorHeadParameters filter)
        {
            var data = new List<FactorHeadView>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianMovadian();
                data = await parsian.FetchList(filter);
                if (data == null)
                {
                    return GetErrorReturn<List<FactorHeadView>>(6, true, $"حساب پیدا نشد");
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<FactorHeadView>>(2, true, $"نرم افزار حسابداری پیدا نشد");
            }
            return GetSuccessReturn(data);
        }


        /// <summary>
        /// Same dispatch as FetchList, but returns item-level views for the factors matching the
        /// filter.
        /// </summary>
        public async Task<ResponseAcc<List<FactorItemView>>> FetchListWithItems(FactorHeadParameters filter)
        {
            var data = new List<FactorItemView>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianMovadian();
                data = await parsian.FetchListWithItems(filter);
                if (data == null)
                {
                    return GetErrorReturn<List<FactorItemView>>(6, true, $"حساب پیدا نشد");
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<FactorItemView>>(2, true, $"نرم افزار حسابداری پیدا نشد");
            }
            return GetSuccessReturn(data);
        }

        /// <summary>
        /// Fetches row views for a factor; num and code are forwarded in that order to
        /// ParsianMovadian.FetchRow.
        /// </summary>
        public async Task<ResponseAcc<List<FactorRowView>>> FetchRows(int num, int code)
        {
            var data = new List<FactorRowView>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianMovadian();
                data = await parsian.FetchRow(num,code);
                if (data == null)
                {
                    return GetErrorReturn<List<FactorRowView>>(6, true, $"حساب پیدا نشد");
                }
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else
            {
                return GetErrorReturn<List<FactorRowView>>(2, true, $"نرم افزار حسابداری پیدا نشد");
            }
            return GetSuccessReturn(data);
        }
    }
}
