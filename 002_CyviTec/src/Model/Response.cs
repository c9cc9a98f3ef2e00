/*
 * Generic envelope for service results, carrying flags, messages, a count, the payload, a status
 * code and header pairs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyviTec.Model
{
    public class Response<T>
    {
        public bool IsSuccess { get; set; }
        public int Code { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public string ExceptionMessage { get; set; }
        public int Total { get; set; }
        public T FetchData { get; set; }
        public int StatusCode { get; set; }
        public List<KeyValue> ResponseHeaders { get; set; }

        public Response()
        {
            // Both constructors create the header list, so callers can add to it without a null
            // check.
            ResponseHeaders = new List<KeyValue>();
        }

        public Response(int statusCode, T result)
        {
            ResponseHeaders = new List<KeyValue>();
            StatusCode = statusCode;
            // IsSuccess and Code are left at false and 0 here.
            this.HasError = false;
            this.FetchData = result;
        }
    }
}
