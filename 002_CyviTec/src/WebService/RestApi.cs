/*
 * Sends HTTP requests to the back end through one shared HttpClient and turns each answer into a
 * Response<T>. RunService and PostMultiPart build the request, with its address from Url, and both
 * pass it to Send. Send adds the instance's headers, raises RequestHandler around the call and
 * fills the Response from the status, body and headers. An instance made by With carries its own
 * header list, while the client and the event are static and shared by all instances.
 */
using CyviTec.Helper;
using CyviTec.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace CyviTec.WebService
{
    /// <summary>
    /// Calls the back end's REST services and wraps every answer in a Response: the body as T on
    /// success (StatusCode 0), the HTTP status and error text on failure. Nothing is thrown.
    /// </summary>
    public class RestApi
    {
        /// <summary>
        /// Raised with 1 when a request starts and 0 when it ends.
        /// </summary>
        public static event ConnectToServerHandler RequestHandler;

        /// <summary>
        /// Because one client serves all instances and calls, headers are put on each request and
        /// never on the client.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The address used when a call is given an empty base address.
        /// </summary>
        public string BaseUrl { get; set; } = "http://app2.service.example/";

        List<KeyValue> _header = new List<KeyValue>();

        public RestApi()
        {
        }

        public static RestApi With(List<KeyValue> header)
        {
            // A null header list becomes an empty one, so Send can loop over it without a check.
            return new RestApi() { _header = header ?? new List<KeyValue>() };
        }

        public async Task<Response<T>> RunService<T>(RESTType type, string baseUrl, string path, object body = null)
        {
            // Any RESTType other than POST, PUT or DELETE is sent as GET.
            var method = type == RESTType.POST ? HttpMethod.Post : type == RESTType.PUT ? HttpMethod.Put : type == RESTType.DELETE ? HttpMethod.Delete : HttpMethod.Get;
            var request = new HttpRequestMessage(method, Url(baseUrl, path));
            // Without a body no content is set; otherwise the body is serialized and sent as UTF-8
            // JSON.
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return await Send<T>(request);
        }

        public async Task<Response<T>> PostMultiPart<T>(string path, MultipartFormDataContent content, string baseUrl)
        {
            return await Send<T>(new HttpRequestMessage(HttpMethod.Post, Url(baseUrl, path)) { Content = content });
        }

        string Url(string baseUrl, string path)
        {
            return (string.IsNullOrEmpty(baseUrl) ? BaseUrl : baseUrl).TrimEnd('/') + "/" + path;
        }

        async Task<Response<T>> Send<T>(HttpRequestMessage request)
        {
            var response = new Response<T>();
            // The 1 is raised before the try and the 0 in finally, so each 1 is followed by a 0,
            // even when sending throws.
            RequestHandler?.Invoke(1, "در حال ارتباط با سرور");
            try
            {
                foreach (var item in _header)
                    request.Headers.TryAddWithoutValidation(item.Key, item.Value);
                using (var answer = await client.SendAsync(request))
                {
                    string text = await answer.Content.ReadAsStringAsync();
                    // Answer headers are copied for success and failure alike, with multiple
                    // values joined by commas.
                    foreach (var item in answer.Headers)
                        response.ResponseHeaders.Add(new KeyValue(item.Key, string.Join(",", item.Value)));
                    if (answer.IsSuccessStatusCode)
                    {
                        // A body that is not valid JSON for T throws here and goes to the catch,
                        // so IsSuccess stays false and the answer reads as a connection error with
                        // StatusCode -1.
                        response.FetchData = JsonConvert.DeserializeObject<T>(text);
                        response.IsSuccess = true;
                    }
                    else
                    {
                        response.HasError = true;
                        response.StatusCode = (int)answer.StatusCode;
                        // An error with an empty body falls back to the reason phrase; a 404 with
                        // no body, for example, gives "Not Found".
                        response.ErrorMessage = string.IsNullOrEmpty(text) ? answer.ReasonPhrase : text;
                    }
                }
            }
            catch (Exception e)
            {
                response.HasError = true;
                // The value -1 marks a failure without an HTTP status, such as no connection, a
                // timeout or an unreadable body; the exception text is kept apart from the fixed
                // user message.
                response.StatusCode = -1;
                response.ErrorMessage = "خطایی در ارتباط با سرور رخ داده است";
                response.ExceptionMessage = e.Message;
            }
            finally
            {
                RequestHandler?.Invoke(0, "");
            }
            return response;
        }
    }
}
