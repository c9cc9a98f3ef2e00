/*
 * Requests a download link from a web API and turns its loosely typed LegacyResponse into a
 * LegacyResponseT<DownloadCenterView>. Status 0 means success with a deserialized view, -1 means
 * the API reported a failure or the payload could not be read, and any other value is the
 * transport status code.
 */
using CyviTec.Model;
using CyviTec.WebService;
using ValmeDor.Shared;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace BravoFen.Movadian.Tools
{
    public class WebServiceUtils
    {
        /// <summary>
        /// Factory returning a new instance, so calls read as
        /// WebServiceUtils.With().FetchLink(...).
        /// </summary>
        public static WebServiceUtils With() //Statick
        {
            return new WebServiceUtils();
        }
        /// <summary>
        /// serial and val become path segments of a GET against ParsianAndroidAppUrl, sent with the
        /// shared AccConstants header.
        /// </summary>
        public async Task<LegacyResponseT<DownloadCenterView>> FetchLink(string serial, string val)
        {
            var res=new LegacyResponseT<DownloadCenterView>();
           
            var myurl = $"api/Tools/GetDownloadLink/{serial}/{val}";
            var response = await RestApi.With(BravoFen.AccConstants.header).RunService<LegacyResponse>(RESTType.GET, BravoFen.AccConstants.ParsianAndroidAppUrl, myurl);
        
            if (!response.HasError && response.IsSuccess)
            {
                try
                {
                    if (response.FetchData.status == 0)
                    {
                        // The message payload is turned back into text and then deserialized;
                        // default JsonSerializer options match property names case-sensitively.
                        var data = JsonSerializer.Deserialize<DownloadCenterView>(response.FetchData.message.ToString());
                        res.status = 0;
                        res.message = data;
                    }
                    else
                    {
                        res.status = -1;
                        res.errorMessage = response.FetchData.message.ToString();
                    }
                }
                catch
                {
                    // Any exception in reading the payload, including a deserialization failure,
                    // ends up here as status -1 with a fixed message.
                    res.status = -1;
                    res.errorMessage = "اشکالی در باز کردن صفحه وب بوجود امده است مجددا تلاش کنید";
                }

            }
            else
            {
                // Transport-level failures pass through the HTTP status code and the client's
                // error text.
                res.status = response.StatusCode;
                res.errorMessage = response.ErrorMessage;
            }
            
      
            return res;
        }
    }
}
