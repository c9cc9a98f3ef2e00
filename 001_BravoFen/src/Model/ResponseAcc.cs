/*
 * Wraps a result of type T with a code, an error flag and a message. The T constructor marks
 * success with code 1 and an empty message; the three-argument one records an error and leaves
 * Response at its default.
 */
namespace BravoFen.Model
{
    /// <summary>
    /// مدل حسابداری برای Return استفاده کردن به صورت استاندارد
    /// </summary>
    /// <typeparam name="T"></typeparam>

    public class ResponseAcc<T>
    {
        public int Code { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public T Response { get; set; }
        public ResponseAcc(int code, bool hasError, string errorMessage)
        {
            Code = code;
            HasError = hasError;
            ErrorMessage = errorMessage;
        }

        public ResponseAcc()
        {
        }

        public ResponseAcc(T response)
        {
            Code = 1;
            HasError = false;
            ErrorMessage = string.Empty;
            Response = response;
        }
    }
}
