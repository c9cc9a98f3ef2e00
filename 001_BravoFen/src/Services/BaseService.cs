using BravoFen.Model;

namespace BravoFen.Services
{
    /// <summary>
    /// The two result shapes every service returns.
    /// </summary>
    public class BaseService
    {
        public ResponseAcc<T> GetSuccessReturn<T>(T data)
        {
            return new ResponseAcc<T>(data);
        }

        public ResponseAcc<T> GetErrorReturn<T>(int code, bool hasError, string message)
        {
            return new ResponseAcc<T>(code, hasError, message);
        }
    }

    /// <summary>
    /// Marks a service over one domain type; its implementers share no member.
    /// </summary>
    public interface IDomainService<T>
    {
    }

    /// <summary>
    /// Base of the services that call the web back end.
    /// </summary>
    public class BaseApiService
    {
    }
}
