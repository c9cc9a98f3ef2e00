/*
 * Holds a status and message reply in the older format, parsed from JSON text and written back to
 * it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace CyviTec.Model
{
    public class LegacyResponse
    {
        public int status { get; set; }
        public object message { get; set; }

        public static LegacyResponse ConvertToResponse(string msg)
        {
            LegacyResponse legacy = new LegacyResponse();
            JObject jobj = JObject.Parse(msg);
            // A missing status or message field gives 0 or an empty string rather than throwing.
            legacy.status = Convert.ToInt32(jobj["status"]);
            legacy.message = Convert.ToString(jobj["message"]);
            return legacy;
        }

        public string ConvertToJsonString()
        {
            JObject jobj = new JObject();
            jobj.Add("status", status);
            // message must be non-null here; it is written as its string form.
            jobj.Add("message", message.ToString());
            return jobj.ToString(Formatting.None);
        }

        public string ConvertToString()
        {
            // Builds two labeled lines, status then message, for display.
            string result = "کد وضعیت status=" + status.ToString() + "\n";
            result += "پیغام message:\n" + message.ToString();
            return result;
        }
    }
}
