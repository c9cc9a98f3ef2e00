/*
 * Wraps RestApi calls to the tools web service and turns each reply into a Response. The location
 * methods catch all exceptions and return an envelope, putting an ID 0 placeholder in FetchData on
 * failure; the auth code and upload methods return RestApi's result as it comes and let exceptions
 * through.
 */
using CyviTec.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using CyviTec.Interfaces;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using CyviTec.WebService;

namespace CyviTec.Service
{
    public class ToolsService : IToolsService
    {
        /// <summary>
        /// Shared by all calls; its BaseUrl is passed back into each RunService call as the
        /// address.
        /// </summary>
        RestApi _rest;

        public ToolsService()
        {
            _rest = new RestApi();
        }

        /// <summary>
        /// Sends every call to the given base address instead of the default one.
        /// </summary>
        public ToolsService(string baseUrl) : this()
        {
            _rest.BaseUrl = baseUrl;
        }

        public async Task<Response<List<LocateView>>> GetLocations(int level, int parent)
        {
            Response<List<LocateView>> response = new Response<List<LocateView>>();
            try
            {
                // Level and parent form path segments; e.g. level 2 and parent 5 give
                // api/Tools/GetLocation/2/5.
                string servicePath = "api/Tools/GetLocation/" + level.ToString() + "/" + parent.ToString();
                Response<JObject> ser = await _rest.RunService<JObject>(RESTType.GET, _rest.BaseUrl, servicePath, null);
                List<LocateView> lst;
                // A StatusCode of 0 from RunService is treated as a completed call; any other
                // value falls through to the error placeholder below.
                if (ser.StatusCode == 0)
                {
                    // The body carries a status and a message whose text is itself the list's
                    // JSON, so message is deserialized a second time.
                    JObject jobj = JObject.Parse(ser.FetchData.ToString());
                    Int16 status = Convert.ToInt16(jobj["status"]);
                    string msg = jobj["message"].ToString();
                    // For a non-zero service status, HasError stays false and the list holds one
                    // placeholder with ID 0.
                    if (status == 0)
                        lst = JsonConvert.DeserializeObject<List<LocateView>>(msg);
                    else
                    {
                        LocateView lm = new LocateView() { ID = 0, Name = "پیدا نشد" };
                        lst = new List<LocateView>();
                        lst.Add(lm);
                    }

                    response.HasError = false;
                    response.FetchData = lst;
                    return response;
                }
                LocateView lv = new LocateView() { ID = 0, Name = "پیدا نشد" };
                lst = new List<LocateView>();
                lst.Add(lv);
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = lst;
            

            return response;
            }
            catch (Exception e)
            {
                // Uses a different placeholder name from the non-exception paths, so the two cases
                // can be told apart; the exception text goes into ExceptionMessage.
                LocateView lv = new LocateView() { ID = 0, Name = "بارگذاری نشد" };
                List<LocateView> lst = new List<LocateView>();
                lst.Add(lv);
                response.ExceptionMessage = e.Message;
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = lst;
            }

            return response;
        }

        public async Task<Response<LocateView>> GetLocations(int id)
        {
            Response<LocateView> response = new Response<LocateView>();
            LocateView lv;
            try
            {
                // Reuses the level route with -1 and puts the id in the parent slot; e.g. id 7
                // gives api/Tools/GetLocation/-1/7.
                string servicePath = "api/Tools/GetLocation/-1/" + id.ToString();
                Response<JObject> ser = await _rest.RunService<JObject>(RESTType.GET, _rest.BaseUrl, servicePath, null);
                if (ser.StatusCode == 0)
                {
                    // Unlike the list overload, this body is read as a Response envelope, and the
                    // location comes from its FetchData rather than from a status and message
                    // pair.
                    Response<JObject> resp = JsonConvert.DeserializeObject<Response<JObject>>(ser.FetchData.ToString());
                    lv = JsonConvert.DeserializeObject<LocateView>(resp.FetchData.ToString());

                    response.HasError = false;
                    response.FetchData = lv;
                    return response;
                }
                lv = new LocateView() { ID = 0, Name = "پیدا نشد" };
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = lv;


                return response;
            }
            catch (Exception e)
            {
                lv = new LocateView() { ID = 0, Name = "بارگذاری نشد" };
                response.ExceptionMessage = e.Message;
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = lv;
            }

            return response;
        }

        public async Task<Response<LegacyResponseT<AuthCode>>> CreateAuthCode(AuthCode code)
        {
            string servicePath = "api/Tools/CreateAuthCode";
            // There is no try/catch, so failures from RunService reach the caller; the AuthCode is
            // sent as the POST body.
            Response<LegacyResponseT<AuthCode>> ser = await _rest.RunService<LegacyResponseT<AuthCode>>(RESTType.POST, _rest.BaseUrl, servicePath, code);
            return ser;
        }

        public async Task<Response<LegacyResponse>> CheckAuthCode(AuthCode code)
        {
            // ID, Code and MobilePhone are joined into the path as they are; e.g. ID 3, Code ab
            // and phone 12 give api/Tools/CheckAuthCode/3/ab/12.
            string servicePath = "api/Tools/CheckAuthCode/" + code.ID.ToString() + "/" + code.Code + "/" + code.MobilePhone;
            Response<LegacyResponse> ser = await _rest.RunService<LegacyResponse>(RESTType.GET, _rest.BaseUrl, servicePath, null);
            return ser;
        }

        public async Task<Response<String>> UploadFileTo(MultipartFormDataContent content)
        {
            // Posts the multipart content to a fixed upload path; unlike the other calls, no base
            // address is passed here.
            Response<String> result = await _rest.PostMultiPart<String>("api/v1/Media/Upload", content, "");
            return result;
        }
    }
}
