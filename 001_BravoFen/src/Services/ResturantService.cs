/*
 * Exposes restaurant operations, each wrapped in ResponseAcc: category tabs, tables, settings,
 * comments, a new fish number and factor insertion. Every method reads
 * AccConstants.CurrentConnection.SoftwareName, and only for "Parsian" creates a ParsianResturant
 * and calls it. Any other name returns code 2 with an error flag and a message saying the
 * accounting software was not found. Settings and comments pass through ResturantMapper, while the
 * other results are returned as fetched.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Resturant;
using BravoFen.Mapper;
using BravoFen.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    public class ResturantService : BaseService ,IDomainService<Domains.Products.Category>
    {
        public static ResturantService With()
        {
            return new ResturantService();
        }

        public async Task<ResponseAcc<List<ResturantCategoryTab>>> FetchTabs()
        {
            // CurrentConnection must be set before any call, and the name must equal "Parsian"
            // exactly, including case.
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                var rows = await parsian.FetchCategoryTab();
                return GetSuccessReturn(rows);
            }
           
            // Same error code and message as every other method here.
            return GetErrorReturn<List<ResturantCategoryTab>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<List<ResturantTable>>> FetchTables(int code)
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                // The code argument goes to ParsianResturant unchanged.
                var rows = await parsian.FetchTables(code);
                return GetSuccessReturn(rows);
            }
           
            return GetErrorReturn<List<ResturantTable>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<ResturantSetting>> FetchSetting()
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                var rows = await parsian.FetchResturantSetting();
                // Key/value rows become one settings object; absent keys leave zero, empty or
                // false values.
                var result = ResturantMapper.With().MapResturantSetting(rows);
                return GetSuccessReturn(result);
            }

            return GetErrorReturn<ResturantSetting>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<List<ResturantComment>>> FetchComment()
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                var rows = await parsian.FetchRestComments();
                // Comment rows become ResturantComment objects whose ID is the source Tag.
                var result = ResturantMapper.With().MapCommentList(rows);
                return GetSuccessReturn(result);
            }
           
            return GetErrorReturn<List<ResturantComment>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<int>> GetNewFishNumber()
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                var FactorNumber = await parsian.GetNewFishNumber();
                return GetSuccessReturn(FactorNumber);
            }
            return GetErrorReturn<int>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<string>> InsertFactor(ResturantFactorHead head)
        {
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var parsian = new ParsianResturant();
                // The ParsianResturant response is returned as is, so its code and error fields
                // come from that call rather than from GetSuccessReturn.
                return await parsian.InsertFactor(head);
            }
            return GetErrorReturn<string>(2, true, "نرم افزار حسابداری پیدا نشد");
        }
    }
}
