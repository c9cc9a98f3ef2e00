// Replacement of the tax organisation's client library (TaxCollectData.Library.*), which no
// registry serves: only the members that ValmeDorTest calls, written from those calls. It talks
// HTTP to the base address it is given (stubs/TaxServer here) and signs the token request with
// the taxpayer's private key.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using TaxCollectData.Library.Dto;
using TaxCollectData.Library.Dto.Config;
using TaxCollectData.Library.Dto.Properties;

namespace TaxCollectData.Library.Enums
{
    public enum ClientType { SELF_TSP }
}

namespace TaxCollectData.Library.Dto.Config
{
    public class SignatoryConfig
    {
        /// <summary>privateKey: the base64 body of a PKCS#8 key.</summary>
        public SignatoryConfig(string privateKey, string certificate)
        {
            PrivateKey = PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
        }

        public AsymmetricKeyParameter PrivateKey { get; }
    }
}

namespace TaxCollectData.Library.Dto.Properties
{
    public class NormalProperties
    {
        public NormalProperties(Enums.ClientType clientType, string tspId) { }
    }
}

namespace TaxCollectData.Library.Dto
{
    public class ServerInformationModel { public long ServerTime { get; set; } }
    public class TokenModel { public string Token { get; set; } }
    public class FiscalInformationModel { public string EconomicCode { get; set; } }
    public class EconomicCodeModel { public string EconomicCode { get; set; } public string NameTrade { get; set; } public string AddressTaxpayer { get; set; } }
}

namespace TaxCollectData.Library.Business
{
    public class TaxApiService
    {
        public static TaxApiService Instance { get; } = new TaxApiService();

        public TaxApis TaxApis { get; private set; }

        public void Init(string clientId, SignatoryConfig signatory, NormalProperties properties, string baseUrl)
        {
            TaxApis = new TaxApis(clientId, signatory, baseUrl);
        }
    }

    public class TaxApis
    {
        static readonly HttpClient client = new HttpClient();
        readonly string clientId;
        readonly SignatoryConfig signatory;
        readonly string baseUrl;
        string token;

        public TaxApis(string clientId, SignatoryConfig signatory, string baseUrl)
        {
            this.clientId = clientId;
            this.signatory = signatory;
            this.baseUrl = baseUrl.TrimEnd('/') + "/";
        }

        public Task<ServerInformationModel> GetServerInformationAsync()
        {
            return Send<ServerInformationModel>(HttpMethod.Get, "server-information", null);
        }

        /// <summary>Signs "clientId|time" (SHA256withRSA) and asks for a token; refused → exception.</summary>
        public async Task<TokenModel> RequestTokenAsync()
        {
            string time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
            ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
            signer.Init(true, signatory.PrivateKey);
            byte[] packet = Encoding.UTF8.GetBytes(clientId + "|" + time);
            signer.BlockUpdate(packet, 0, packet.Length);
            var request = new JObject { ["clientId"] = clientId, ["time"] = time, ["signature"] = Convert.ToBase64String(signer.GenerateSignature()) };
            var result = await Send<TokenModel>(HttpMethod.Post, "token", request);
            token = result?.Token;
            return result;
        }

        public Task<FiscalInformationModel> GetFiscalInformationAsync(string memoryId)
        {
            return Send<FiscalInformationModel>(HttpMethod.Get, "fiscal-information?memoryId=" + Uri.EscapeDataString(memoryId ?? ""), null);
        }

        public Task<EconomicCodeModel> GetEconomicCodeInformationAsync(string economicCode)
        {
            return Send<EconomicCodeModel>(HttpMethod.Get, "taxpayer?economicCode=" + Uri.EscapeDataString(economicCode ?? ""), null);
        }

        /// <summary>"Not found" gives null; any other refusal throws with the server's text.</summary>
        async Task<T> Send<T>(HttpMethod method, string path, JObject body) where T : class
        {
            var request = new HttpRequestMessage(method, baseUrl + path);
            if (token != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (body != null)
                request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            using (var response = await client.SendAsync(request))
            {
                string text = await response.Content.ReadAsStringAsync();
                if (response.StatusCode == HttpStatusCode.NotFound)
                    return null;
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException((int)response.StatusCode + " " + text);
                return JsonConvert.DeserializeObject<T>(text);
            }
        }
    }
}
