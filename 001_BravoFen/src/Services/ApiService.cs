using BravoFen.Model;
using CyviTec.Model;
using CyviTec.WebService;
using ValmeDor.Shared;
using System;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// کلاس ارتباط با وب سرویس
    /// </summary>
    public class ApiService : BaseApiService
    {
        /// <summary>
        /// سازنده
        /// </summary>
        public static ApiService With()
        {
            return new ApiService();
        }

        /// <summary>
        /// جستجو در بین بازاریابان
        /// </summary>
        /// <param name="key">شاخص</param>
        /// <param name="value">کوئوری</param>
        /// <returns></returns>
        public async Task<Response<AdminUserViewModel>> FetchAdmin(string key, string value)
        {
            // key and value are joined into the path as given, so a '/' inside either changes the
            // route; e.g. key "id", value "5" gives "api/admin/get/id/5".
            var rs = await RestApi.With(AccConstants.header)
                .RunService<AdminUserViewModel>(RESTType.GET, AccConstants.ValmeDorAppUrl, "api/admin/get/" + key + "/" + value, null);
            return rs;

        }
    }
}
