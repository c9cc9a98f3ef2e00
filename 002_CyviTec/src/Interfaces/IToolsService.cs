/*
 * Contract for the tools web calls: location lookups by level and parent or by id, a multipart
 * upload, and auth code creation and checking, each wrapped in Response.
 */
using CyviTec.Model;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyviTec.Interfaces
{
    public interface IToolsService
    {
        Task<Response<List<LocateView>>> GetLocations(int level, int parent);
        Task<Response<LocateView>> GetLocations(int id);
        Task<Response<string>> UploadFileTo(MultipartFormDataContent content);
        Task<Response<LegacyResponse>> CheckAuthCode(AuthCode code);
        Task<Response<LegacyResponseT<AuthCode>>> CreateAuthCode(AuthCode code);
    }
}
