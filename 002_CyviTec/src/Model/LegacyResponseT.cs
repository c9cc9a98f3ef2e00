/*
 * Typed LegacyResponse: message holds a T, with a separate error text.
 */
namespace CyviTec.Model
{
    public class LegacyResponseT<T>
    {
        public int status { get; set; }
        public T message { get; set; }
        public string errorMessage { get; set; }
    }
}
