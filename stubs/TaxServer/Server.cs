// Stand-in for the tax system's server: an HTTP server on 127.0.0.1 that answers the four calls
// of stubs/TaxCollectData from taxpayers.json (memory id, public key, economic code, trade name,
// address). It checks the token request's signature against that taxpayer's public key and
// wants the token on the later calls.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace TaxServer
{
    public class Server : StandIns.LoopbackServer
    {
        readonly JArray taxpayers;
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

        public Server(string taxpayersFile)
        {
            taxpayers = JArray.Parse(File.ReadAllText(taxpayersFile));
        }

        protected override Task Handle(HttpListenerContext context)
        {
            int status = 200;
            object answer;
            try
            {
                var request = context.Request;
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = request.Url.AbsolutePath.Trim('/');
                path = path.Substring(path.LastIndexOf('/') + 1);
                lock (tokens)
                    answer = Route(request.HttpMethod + " " + path, request, body, ref status);
            }
            catch (Exception e)
            {
                status = 400;
                answer = e.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer as string ?? JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            return Task.CompletedTask;
        }

        object Route(string route, HttpListenerRequest request, string body, ref int status)
        {
            if (route == "GET server-information")
                return new { serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            if (route == "POST token")
                return Token(JObject.Parse(body), ref status);
            string auth = request.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !tokens.ContainsKey(auth.Substring(7)))
            {
                status = 401;
                return "توکن معتبر نیست";
            }
            JToken found = null;
            if (route == "GET fiscal-information")
                found = taxpayers.FirstOrDefault(t => (string)t["memoryId"] == request.QueryString["memoryId"] && (string)t["economicCode"] != null);
            else if (route == "GET taxpayer")
                found = taxpayers.FirstOrDefault(t => (string)t["economicCode"] == request.QueryString["economicCode"]);
            else
            {
                status = 404;
                return "مسیر پیدا نشد";
            }
            if (found == null)
            {
                status = 404;
                return "پیدا نشد";
            }
            return new { memoryId = found["memoryId"], economicCode = found["economicCode"], nameTrade = found["nameTrade"], addressTaxpayer = found["addressTaxpayer"] };
        }

        /// <summary>The request's signature over "clientId|time" must verify with that taxpayer's key.</summary>
        object Token(JObject request, ref int status)
        {
            string clientId = (string)request["clientId"], time = (string)request["time"];
            var taxpayer = taxpayers.FirstOrDefault(t => (string)t["memoryId"] == clientId);
            bool fresh = Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - long.Parse(time)) < 300000;
            if (taxpayer == null || !fresh)
            {
                status = 401;
                return "شناسه یکتا یا زمان درخواست معتبر نیست";
            }
            ISigner verifier = SignerUtilities.GetSigner("SHA256withRSA");
            verifier.Init(false, PublicKeyFactory.CreateKey(Convert.FromBase64String((string)taxpayer["publicKey"])));
            byte[] packet = Encoding.UTF8.GetBytes(clientId + "|" + time);
            verifier.BlockUpdate(packet, 0, packet.Length);
            if (!verifier.VerifySignature(Convert.FromBase64String((string)request["signature"])))
            {
                status = 401;
                return "امضای درخواست با کلید عمومی مودی همخوانی ندارد";
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = clientId;
            return new { token, expiresIn = 3600 };
        }
    }
}
