/*
 * Social link fields serialized under short JSON keys; e.g. FaceBook is written and read as "fb".
 */
using Newtonsoft.Json;

namespace CyviTec.Model
{
    /// <summary>
    /// Clone and ToJson from BaseModel go through Json.NET and so use the short keys, while Copy
    /// matches by C# property names.
    /// </summary>
    public class Social : BaseModel
    {
        [JsonProperty("fb")]
        public string FaceBook { get; set; }
        [JsonProperty("ins")]
        public string Instagram { get; set; }
        [JsonProperty("tw")]
        public string Twitter { get; set; }
        [JsonProperty("go")]
        public string Google { get; set; }
        [JsonProperty("yt")]
        public string YouTube { get; set; }
        [JsonProperty("pin")]
        public string Pinterest { get; set; }
        [JsonProperty("bl")]
        public string Blog { get; set; }
        [JsonProperty("site")]
        public string Site { get; set; }
        [JsonProperty("lk")]
        public string LinkedIn { get; set; }
        [JsonProperty("ap")]
        public string Aparat { get; set; }
        [JsonProperty("tg")]
        public string Telegram { get; set; }
        [JsonProperty("wa")]
        public string WhatsApp { get; set; }
        [JsonProperty("lp")]
        public string LandingPage { get; set; }
    }
}
