// Stand-in for the web back end that RestApi calls (the addresses in AccConstants and
// ToolsService): an HTTP server on 127.0.0.1 whose data is seeded from seed.json and kept in memory.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BackEnd
{
    public class Server : StandIns.LoopbackServer
    {
        readonly JObject data;
        readonly List<JObject> authCodes = new List<JObject>();
        readonly Random random = new Random();
        readonly string uploads = Path.Combine(Path.GetTempPath(), "BackEnd-uploads");

        public Server(string seedFile)
        {
            data = JObject.Parse(File.ReadAllText(seedFile));
        }

        protected override async Task Handle(HttpListenerContext context)
        {
            int status = 200;
            object answer;
            try
            {
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                var raw = new MemoryStream();
                context.Request.InputStream.CopyTo(raw);
                lock (data)
                    answer = Route(context.Request.HttpMethod, path, raw.ToArray(), context.Request.ContentType, ref status);
            }
            catch (Exception e)
            {
                status = 500;
                answer = e.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer as string ?? JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = answer is string ? "text/plain; charset=utf-8" : "application/json; charset=utf-8";
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        object Route(string method, string[] path, byte[] raw, string contentType, ref int status)
        {
            string body = Encoding.UTF8.GetString(raw);
            string route = method + " " + string.Join("/", path.Take(method == "GET" && path.Length == 3 && path[1] == "Moadian" ? 2 : 3));
            switch (route)
            {
                case "GET api/Tools/GetLocation":
                    return GetLocation(int.Parse(path[3]), int.Parse(path[4]), ref status);
                case "POST api/Tools/CreateAuthCode":
                    return CreateAuthCode(JObject.Parse(body));
                case "GET api/Tools/CheckAuthCode":
                    return CheckAuthCode(int.Parse(path[3]), path[4], path[5]);
                case "POST api/v1/Media":
                    return Upload(raw, contentType);
                case "GET api/Tools/GetDownloadLink":
                    var link = data["links"].FirstOrDefault(l => (string)l["Serial"] == path[3]);
                    return link == null ? (object)new { status = 1, message = "لینک پیدا نشد" } : new { status = 0, message = link.ToString(Formatting.None) };
                case "GET api/admin/get":
                    return Found(data["admins"].FirstOrDefault(a => string.Equals((string)a.Value<JObject>().Properties().FirstOrDefault(p => string.Equals(p.Name, path[3], StringComparison.OrdinalIgnoreCase))?.Value, path[4])), ref status);
                case "GET api/Moadian":
                    return Found(data["moadian"].FirstOrDefault(m => (string)m["ID"] == path[2]), ref status);
                case "POST api/Moadian/add":
                    return AddMoadian(JObject.Parse(body), ref status);
                case "PUT api/Moadian/update":
                    return UpdateMoadian(int.Parse(path[3]), JObject.Parse(body), ref status);
            }
            status = 404;
            return "مسیر پیدا نشد";
        }

        static object Found(JToken item, ref int status)
        {
            if (item != null)
                return item;
            status = 404;
            return "رکورد پیدا نشد";
        }

        object AddMoadian(JObject record, ref int status)
        {
            var records = (JArray)data["moadian"];
            if (records.Any(m => (string)m["ClientId"] == (string)record["ClientId"]))
            {
                status = 409;
                return "شناسه حافظه مالیاتی تکراری است";
            }
            record["ID"] = records.Max(m => (int)m["ID"]) + 1;
            records.Add(record);
            return (int)record["ID"];
        }

        object UpdateMoadian(int id, JObject record, ref int status)
        {
            var old = data["moadian"].FirstOrDefault(m => (int)m["ID"] == id);
            if (old == null)
                return Found(null, ref status);
            record["ID"] = id;
            old.Replace(record);
            return id;
        }

        object GetLocation(int level, int parent, ref int status)
        {
            var locations = (JArray)data["locations"];
            if (level == -1)
            {
                var one = locations.FirstOrDefault(l => (int)l["ID"] == parent);
                if (one == null)
                {
                    status = 404;
                    return "پیدا نشد";
                }
                return new { IsSuccess = true, HasError = false, FetchData = one };
            }
            var list = locations.Where(l => (int)l["lvl"] == level && (int)l["Parent"] == parent).ToList();
            if (list.Count == 0)
                return new { status = 1, message = "پیدا نشد" };
            return new { status = 0, message = JsonConvert.SerializeObject(list) };
        }

        /// <summary>A real server would text the code; this one prints it on the console.</summary>
        object CreateAuthCode(JObject code)
        {
            code["ID"] = authCodes.Count + 1;
            code["Code"] = random.Next(10000, 100000).ToString();
            code["DateTime"] = DateTime.Now.ToString("s");
            authCodes.Add(code);
            Console.WriteLine("auth code for " + code["MobilePhone"] + ": " + code["Code"]);
            var sent = (JObject)code.DeepClone();
            sent.Remove("Code");
            return new { status = 0, message = sent };
        }

        object CheckAuthCode(int id, string code, string mobile)
        {
            var found = authCodes.FirstOrDefault(c => (int)c["ID"] == id);
            if (found != null && (string)found["Code"] == code && (string)found["MobilePhone"] == mobile)
                return new { status = 0, message = "کد تایید شد" };
            return new { status = 1, message = "کد وارد شده صحیح نیست" };
        }

        object Upload(byte[] raw, string contentType)
        {
            var content = new ByteArrayContent(raw);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
            var parts = content.ReadAsMultipartAsync().Result.Contents;
            Directory.CreateDirectory(uploads);
            var names = new List<string>();
            foreach (var part in parts)
            {
                string name = Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(part.Headers.ContentDisposition.FileName?.Trim('"') ?? "file");
                File.WriteAllBytes(Path.Combine(uploads, name), part.ReadAsByteArrayAsync().Result);
                names.Add(name);
            }
            return JsonConvert.SerializeObject(string.Join(",", names));
        }
    }
}
